namespace VALDAREN
{
    internal partial class GdxTableGrid
    {
        internal partial class ValueChangeStep
        {
            // The values changed by one paste; undo writes each OldValue back, redo each NewValue.
            internal Record[] Records;

            internal ValueChangeStep(Record[] records)
            {
                Records = records;
            }

            // One changed value: the element names of its keys, the value row (level, marginal,
            // lower, upper or scale) and the value before and after the change.
            internal class Record
            {
                internal string[] Keys;
                internal double NewValue;
                internal double OldValue;
                internal int Attribute;

                internal Record(string[] keys, double newValue, double oldValue, int attribute)
                {
                    Keys = keys;
                    NewValue = newValue;
                    OldValue = oldValue;
                    Attribute = attribute;
                }
            }
        }
    }
}
