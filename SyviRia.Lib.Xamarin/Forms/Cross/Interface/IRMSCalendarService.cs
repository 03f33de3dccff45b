/*
 * Declares calendar operations a platform implements: adding an event from two dates or from two
 * long values, opening a created event by the identifier string returned, and checking whether an
 * event exists.
 */
using System;

namespace SyviRia.Lib.Xamarin.Forms.Cross.Interface
{
    public interface IRMSCalendarService
    {
        string AddMessageToCalendar(string messageTitle, string messageBody, DateTime startDate, DateTime endDate);
        string AdicionarEvento(long dtInicio, long dtFim, string tituloMensagem, string textoMensagem);
        void OpenCreatedEvent(string eventID, string barTintHexColor, string backHexColor);
        bool EventExists(string eventID);
    }
}
