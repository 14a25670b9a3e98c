// Stand-in for FluorineFx, which no registry serves: the members OnLineService calls, in memory.
using System.Collections.Generic;
using FluorineFx.Messaging.Api;
using FluorineFx.Messaging.Api.SO;

namespace FluorineFx.Messaging.Api
{
    public interface IClient { void SetAttribute(string name, object value); object GetAttribute(string name); }
    public interface IScope { }
    public interface IConnection { IClient Client { get; } IScope Scope { get; } }

    public class AttributeStore : Dictionary<string, object>, IClient, IScope
    {
        public void SetAttribute(string name, object value) { this[name] = value; }
        public object GetAttribute(string name) { return TryGetValue(name, out object value) ? value : null; }
        public void RemoveAttribute(string name) { Remove(name); }
    }

    public class Connection : IConnection
    {
        public Connection(IScope scope) { Scope = scope; }
        public IClient Client { get; } = new AttributeStore();
        public IScope Scope { get; }
    }
}

namespace FluorineFx.Messaging.Api.SO
{
    public interface ISharedObject { void SetAttribute(string name, object value); void RemoveAttribute(string name); }
}

namespace FluorineFx.Messaging.Services.SharedObject
{
    public class SharedObject : AttributeStore, ISharedObject { }
}

namespace FluorineFx.Messaging.Adapter
{
    public class ApplicationAdapter
    {
        public virtual bool AppConnect(IConnection connection, object[] parameters) { return true; }
        public virtual void AppDisconnect(IConnection connection) { }

        public ISharedObject GetSharedObject(IScope scope, string name) { return ((AttributeStore)scope).GetAttribute(name) as ISharedObject; }
        /// <summary>
        /// The persistent flag is ignored here, whereas in FluorineFx it decides whether the shared
        /// object is kept in persistent storage.
        /// </summary>
        public void CreateSharedObject(IScope scope, string name, bool persistent) { ((AttributeStore)scope).SetAttribute(name, new Services.SharedObject.SharedObject()); }
    }
}
