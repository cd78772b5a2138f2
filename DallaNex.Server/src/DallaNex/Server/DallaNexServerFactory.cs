/*
 * Empty subclass that takes all its behavior from AXServerFactory.
 */
using NConstruct.Server.Data;

namespace DallaNex.Server
{
    public class DallaNexServerFactory : AXServerFactory
    {
    }
}
