/*
 * Container class for two nested structs: a set of Int32 size and position fields, and a wrapper
 * around one string.
 */
using System;

namespace DalnoMex
{
    public class Struturas
    {
        public Struturas()
        { }
        public struct SizePoint
        {
            public Int32 Height;
            public Int32 Widht;
            public Int32 Left;
            public Int32 Top;
        }
        public struct LinhasRel
        {
            public string Linha { get; set; }
        }

    }
}
