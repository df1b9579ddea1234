/*
 * Record of one logged change: id, category, field, old and new values, timestamp and comment. The
 * copy constructor copies all seven members, and the parameterless one leaves zeros and nulls.
 */
namespace prineren
{
    public class MChangeLogEntry
    {

        /// <summary>
        /// A null argument throws a NullReferenceException on the first read.
        /// </summary>
        public MChangeLogEntry(MChangeLogEntry newData)
        {
            Id = newData.Id;
            Category = newData.Category;
            FieldId = newData.FieldId;
            OldValue = newData.OldValue;
            NewValue = newData.NewValue;
            Timestamp = newData.Timestamp;
            Comment = newData.Comment;
        }



        public MChangeLogEntry()
        {
        }

        // Properties
        public uint Id { get; set; }
        public string Category { get; set; }
        public string FieldId { get; set; }
        public string OldValue { get; set; }
        public string NewValue { get; set; }
        public ulong Timestamp { get; set; }
        public string Comment { get; set; }
    }
}
