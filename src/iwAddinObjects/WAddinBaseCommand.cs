/*
 * Base for add-in commands that adds application properties to WBaseCommand and reports the
 * connection state of the server that applies to the command.
 */
using Com.weldaVo.IWAddinInterfaces;
using weldaVo.IWInterfaces;
using System.Runtime.InteropServices;
using System;
using weldaVo.iwObjects;

namespace Com.weldaVo.iwAddinObjects
{
    [Guid("1D6C5AF7-55F7-41EC-A8E2-7A9035B4D5C3")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Serializable]
    public abstract class WAddinBaseCommand : WBaseCommand, IWAddinBaseInterface3
    {
        public virtual IWEnumConnectionMode ConnectionMode
        {
            get
            {
                // The server selected in the command's context takes precedence. With no context
                // items or no selected server, the preferred server of WServerMgr is used, and
                // with neither the mode is offline.
                var wServer = ContextItems?.ObjectByName("weldaVo.Selected.Server") as IWWeldaVoServer;
                if (wServer != null)
                    return wServer.IsConnected;

                if (WServerMgr.Instance.PreferredServer == null)
                    return IWEnumConnectionMode.IW_CONNECTION_MODE_OFFLINE;
                else
                    return WServerMgr.Instance.PreferredServer.IsConnected;
            }
        }

        public virtual string ApplicationName { get; set; }
        public virtual object ApplicationObject { get; set; }
        public virtual string ImageName { get; set; }
        public virtual IWIntegratedApplication IntegratedApplication { get; set; }
    }
}
