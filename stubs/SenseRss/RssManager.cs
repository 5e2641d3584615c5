// Stand-in for the product's RSS reader module (BribeRia.SenseRss.dll), which is another program of
// the product and is not rebuilt here. It keeps what the host gives it and adds menu items to the
// host's menu (stubs/HostedModule.cs); it reads no feeds.
using BribeRia.SenseRss.Interface;

namespace BribeRia.SenseRss
{
    public class RssManager : BribeRia.Stubs.HostedModule, ISenseRss
    {
    }
}
