/*
 * Describes a list entry that carries display strings, two Type targets with an object array of
 * parameters, and flags for modal popup and selection, plus confirmation text; the System import
 * supplies Type.
 */
using System;

namespace SyviRia.Dalberio.Views.ListData.Interface
{
    public interface IDalbeRioListItem
    {
        string Title { get; set; }

        string IconSource { get; set; }

        string TextColor { get; set; }

        Type TargetType { get; set; }

        Type TargetVMType { get; set; }

        object[] parametros { get; set; }

        bool IsModalPopup { get; set; }

        bool IsSelected { get; set; }

        string TextConfirmation { get; set; }
    }
}
