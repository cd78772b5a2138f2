/*
 * Contract for a single step that sets up the StructureMap container.
 */
namespace DallaNex.Client {
    public interface IBootstrapper {
        void BootstrapStructureMap();
    }
}
