/*
 * Holds one list or menu entry as plain settable properties: a title, an icon, a text color, the
 * page and view-model interface types it leads to, flags for modal display and selection, and
 * confirmation text.
 */
using SyviRia.Dalberio.Views.ListData.Interface;
using System;
namespace SyviRia.Dalberio.Views.ListData
{
    public class DalbeRioListItem : IDalbeRioListItem
    {
        public string Title { get; set; }
        public string IconSource { get; set; }

        public string TextColor { get; set; }
        public Type TargetType { get; set; }

        public Type TargetVMType { get; set; }

        public object[] parametros { get; set; }

        public bool IsModalPopup { get; set; }

        public bool IsSelected { get; set; }
        public string TextConfirmation { get; set; }
    }
}
