using System;

namespace ChequebookManager
{
    /// <summary>
    /// Tells every open combo and form that an entity was saved or deleted. The sender of
    /// EntityChanged is the EntityTypes value, which the handlers cast back.
    /// </summary>
    public static class EventHelper
    {
        public enum EntityTypes
        {
            Payee,
            Template,
            Cheque
        }

        public static event EventHandler EntityChanged;

        public static void OnEntityChanged(EntityTypes type, EventArgs e)
        {
            if (EntityChanged != null)
                EntityChanged(type, e);
        }
    }
}
