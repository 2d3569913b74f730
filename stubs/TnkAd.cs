// Stand-in for the Tnk Factory ad plugin (namespace TnkAd): its calls are accepted; the game has no handler
// object for the offer list or the points, so no answer is sent.
namespace TnkAd
{
    public class Plugin
    {
        public static Plugin Instance { get; } = new Plugin();

        public void initInstance() { }

        public void setUserName(string userName) { }

        public void popupAdList(string title, string handlerName) { }

        public void queryPoint(string handlerName) { }
    }
}
