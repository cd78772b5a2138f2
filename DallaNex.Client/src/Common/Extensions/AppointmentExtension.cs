/*
 * Adds a Print extension method that can be called on any DevExpress scheduler Appointment; it
 * takes no arguments and returns nothing.
 */
using DevExpress.XtraScheduler;
using NConstruct.Client.Common.Presentation.Forms;
using NConstruct.Server.Data.SystemData.Exceptions;
using System.Xml.Serialization;

namespace DallaNex.Client.Common.Extensions
{
    public static class AppointmentExtension 
    {
        public static void Print(this Appointment app)
        {
        }
    }
}
