/*
 * Declares marker interfaces for login, password, timeline, settings, profile, theme and other
 * general pages. Each one extends IRMSPage and adds no members, so a page can be identified by its
 * own interface type.
 */
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;

namespace SyviRia.Dalberio.Views.Page.Interface
{
    public interface ILoginPage : IRMSPage
    {
    }

    public interface IChangePasswordPage : IRMSPage
    {
    }

    public interface ITimelineV2Page : IRMSPage
    {
    }

    public interface ITimelineFiltroV2Page : IRMSPage
    {
    }

    public interface IMultiSelectPage : IRMSPage
    {
    }

    public interface IAboutPage : IRMSPage
    {
    }

    public interface IAcademicoCarouselPage : IRMSPage
    {
    }

    public interface ICompartilharAppPage : IRMSPage
    {
    }

    public interface IConfigPage : IRMSPage
    {
    }

    public interface IMeusDadosPage : IRMSPage
    {
    }

    public interface IPrivacyPage : IRMSPage
    {
    }

    public interface ISettingsPage : IRMSPage
    {
    }

    public interface ITemaAppPage : IRMSPage
    {
    }
}
