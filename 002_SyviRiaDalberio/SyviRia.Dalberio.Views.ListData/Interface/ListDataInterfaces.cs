/*
 * Contracts for three list data sources, each an IList of IDalbeRioListItem; the settings one also
 * declares AddSair(string).
 */
using System.Collections.Generic;

namespace SyviRia.Dalberio.Views.ListData.Interface
{
    public interface ISettingsListData : IList<IDalbeRioListItem>
    {
        void AddSair(string exColor);
    }

    public interface IMeusDadosListData : IList<IDalbeRioListItem>
    {
    }

    public interface IMenuLateralListData : IList<IDalbeRioListItem>
    {
    }
}
