// Stand-in for parts of the OpenNETCF SDF that the code only imports (using directives) and never calls:
// one type per namespace, so that the imports resolve.
namespace OpenNETCF.WindowsCE.Notification { public static class NotificationNamespace { } }
namespace OpenNETCF.DynNET { public static class DynNETNamespace { } }
namespace OpenNETCF.ComponentModel { public static class ComponentModelNamespace { } }
