/*
 * Raise invokes the handler directly, so the handler must be non-null; this is why callers write
 * ?.Raise.
 */
using System;
using System.ComponentModel;

namespace GARRALIN.Licensing.Presentation.Infrastructure.Event
{
    public static class EventHandlerExtensions
    {
        public static void Raise(this EventHandler handler, object sender, EventArgs args)
        {
            handler(sender, args);
        }

        public static void Raise(this PropertyChangedEventHandler handler, object sender, PropertyChangedEventArgs args)
        {
            handler(sender, args);
        }
    }
}
