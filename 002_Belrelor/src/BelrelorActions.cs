namespace Belrelor
{
    public static class BelrelorActions
    {
        /// <summary>
        /// Byte that stands for a line break inside stored multiline text (0xFF, the byte
        /// PutMultilineString(index, value) writes).
        /// </summary>
        public const sbyte MultilineDelim = -1;
    }//BelrelorActions
}//namespace Belrelor
