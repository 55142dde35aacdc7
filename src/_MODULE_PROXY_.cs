/*
 * Declares an empty sealed marker class that carries BPELExportable(false).
 */
namespace Ixviro.MessageBroker.Orchestrations {
    
    
    [Microsoft.XLANGs.BaseTypes.BPELExportable(false)]
    public sealed class _MODULE_PROXY_ {
    }
}
