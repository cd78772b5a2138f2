/*
 * Three flags that choose which extra kinds of tasks a listing includes.
 */
namespace DallaNex.Server.Data.DallaNex.DTO
{
    public class IncludeOptions
    {
        public bool ShowRepetitive { get; set; }

        public bool ShowUnfinished { get; set; }

        public bool ShowDismissed { get; set; }
    }
}
