// Namespaces that client files import but whose types now live elsewhere (or were never used);
// declared here so that those using directives resolve.
namespace Ocean.Client { }
namespace Ocean.Controller { }
namespace Ocean.App { }
namespace Ocean.MessageTypes { }
namespace Ocean.Extensions.Group { }
namespace Ocean.Data.Adapters { }
namespace Ocean.Proto.Serialize { }
namespace Proto.Serialize { }
namespace DE.Utils { }
