// Stand-in for the Tnk Factory ad plugin (namespace TnkAd): the user name and each request are kept;
// the game has no handler object, so no answer is sent.
using System.Collections.Generic;
using UnityEngine;

namespace TnkAd
{
    public class Plugin
    {
        static Plugin instance;

        static Plugin() { Engine.Resetting += () => instance = null; }

        public static Plugin Instance => instance ??= new Plugin();

        readonly List<string> requests = new List<string>();

        public bool Initialized { get; private set; }
        public string UserName { get; private set; }
        public IReadOnlyList<string> Requests => requests;

        public void initInstance() { Initialized = true; }

        public void setUserName(string userName) { UserName = userName; }

        public void popupAdList(string title, string handlerName) { requests.Add("popupAdList " + title + " -> " + handlerName); }

        public void queryPoint(string handlerName) { requests.Add("queryPoint -> " + handlerName); }
    }
}
