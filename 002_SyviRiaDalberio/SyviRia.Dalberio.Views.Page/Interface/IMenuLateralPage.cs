/*
 * Extends IRMSPage with settable ListViewMenu, LabelSair and BotaoSair controls, plus a
 * parameterless Initialize method that implementing pages must supply.
 */
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Views.Page.Interface
{
    public interface IMenuLateralPage : IRMSPage
    {
        ListView ListViewMenu { get; set; }

        SOLRITRALabel LabelSair { get; set; }

        SOLRITRALabelIcon BotaoSair { get; set; }

        void Initialize();
    }
}
