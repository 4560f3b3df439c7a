/*
 * Holds four project-wide values, g, 暦日換算率 and two UInt32 book options, with defaults, hashing,
 * cloning and binary persistence. Save and Load must keep the same field order and types.
 */
using System;
using System.IO;
using Symerix;

namespace ElroRex
{
    public class Setting : ICloneable 
    {
        public double g { get; set; }
        public double 暦日換算率 { get; set; }
        public UInt32 BookOption { get; set; }
        public UInt32 BookOption2 { get; set; }


        public Setting()
        {
            this.Clear();
        }

        public void Clear()
        {
            // Defaults come from the Initial values of the PmConst parameters.
            g = PmConst.g.Initial;
            暦日換算率 = PmConst.暦日換算率.Initial;
            BookOption = 1;
            BookOption2 = 31;
        }

        public override int GetHashCode() 
        {
            // All four fields feed the hash, which in turn is part of Project's change detection.
            return (this.g, this.暦日換算率, BookOption, BookOption2).GetHashCode();
        }

        ///<summary>オブジェクトを複製する</summary>
        public object Clone()
        {
            return (object)new Setting()
            {
                g = this.g,
                暦日換算率 = this.暦日換算率,
                BookOption = this.BookOption,
                BookOption2 = this.BookOption2
            };
        }


        public void Save(BinaryWriter bw)
        {
            bw.Write(this.g);
            bw.Write(this.暦日換算率);
            bw.Write(this.BookOption);
            bw.Write(this.BookOption2);
        }

        /// <summary>
        /// Reads in Save's order: two doubles, then two UInt32 values; ver is not consulted.
        /// </summary>
        public void Load(BinaryReader br, int ver)
        {
            this.Clear();
            this.g = br.ReadDouble();
            this.暦日換算率 = br.ReadDouble();
            this.BookOption = br.ReadUInt32();
            this.BookOption2 = br.ReadUInt32();
        }

    }


}
