/*
 * Keeps a user-editable price list as a flat list of rows, each with class, type and item names, a
 * unit, a unit price, a Parday value and a comment. Rows can be cloned deeply and hashed in order.
 * They can be parsed from tab-separated text one line at a time, and persisted through Save/Load
 * or ExportBin/ImportBin, which write a row count followed by the rows.
 */
using Symerix;
using System;
using System.Collections.Generic;
using System.IO;

namespace ElroRex.Estimate
{
	public class UserPriceList : List<UserRow>, ICloneable
	{
		public UserPriceList()
		{
			Clear();
		}

		public override int GetHashCode()
		{ unchecked {
			int v = -542545746;
			foreach(var z in this)
			{
				// The running hash is paired with each row in turn, so swapping two rows changes
				// the result.
				v = (v, z).GetHashCode();
			}
			return v;
		}}

		public object Clone()
		{
			var tmp = new UserPriceList();
			foreach(var r in this)
			{
				tmp.Add((UserRow)r.Clone());
			}
			return tmp;
		}

		private void ImportLine(string line)
		{
			// A line needs at least six tab-separated fields in the order class, type, item, unit,
			// price, parday; fewer makes the indexing throw IndexOutOfRangeException. A seventh
			// field becomes the comment, and six fields alone give an empty comment.
			var sp = line.Split(new char[] { '\t' });
			var lnpr = new UserRow();
			int pos = 0;
			lnpr.ClassName = sp[pos++];
			lnpr.TypeName = sp[pos++];
			lnpr.ItemName = sp[pos++];
			lnpr.Unit = sp[pos++];
			// Numeric fields are converted from text with the PmEstimate converters.
			lnpr.UnitPrice = PmEstimate.UnitPrice.FromText(sp[pos++]);
			lnpr.Parday = PmEstimate.Parday.FromText(sp[pos++]);
			if(pos < sp.Length)
			{
				lnpr.Comment = sp[pos++];
			}
			else
			{
				lnpr.Comment = string.Empty;
			}
			Add(lnpr);
		}
		public void Save(BinaryWriter bw)
		{
			bw.Write(Count);
			foreach(UserRow upr in this)
			{
				upr.Save(bw);
			}
		}
		public void Load(BinaryReader br, int ver)
		{
			Clear();
			int sct = br.ReadInt32();
			for(int i = 0; i < sct; ++i)
			{
				var upr = new UserRow();
				upr.Load(br, ver);
				Add(upr);
			}
		}
		public void ExportBin(BinaryWriter bw)
		{
			bw.Write(Count);
			foreach(UserRow upr in this)
			{
				upr.ExportBin(bw);
			}
		}

		public void ImportBin(BinaryReader br, int excver)
		{
			Clear();
			int sct = br.ReadInt32();
			for(int i = 0; i < sct; ++i)
			{
				var upr = new UserRow();
				upr.ImportBin(br, excver);
				Add(upr);
			}
		}
	}

	public class UserRow : ICloneable
	{
		public string ClassName { get; set; }
		public string TypeName { get; set; }
		public string ItemName { get; set; }
		public string Unit { get; set; }
		/// <summary>
		/// Unlike UpItem, these are plain properties, so assigned values are stored without
		/// PmEstimate normalization.
		/// </summary>
		public double UnitPrice { get; set; }
		public double Parday { get; set; }
		/// <summary>
		/// コメント
		/// </summary>
		public string Comment { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public UserRow()
		{
			Clear();
		}

		public object Clone()
		{
			// string.Copy throws on null, so every string field must be non-null here; Clear and
			// the readers leave them as empty strings at worst.
			return new UserRow()
			{
				ClassName = string.Copy(ClassName),
				TypeName = string.Copy(TypeName),
				ItemName = string.Copy(ItemName),
				Unit = string.Copy(Unit),
				UnitPrice = UnitPrice,
				Parday = Parday,
				Comment = string.Copy(Comment)
			};
		}

		public override int GetHashCode()
		{ unchecked {
			int v = -272294585;
			v = (v, ClassName).GetHashCode();
			v = (v, TypeName).GetHashCode();
			v = (v, ItemName).GetHashCode();
			v = (v, Unit).GetHashCode();
			v = (v, UnitPrice).GetHashCode();
			v = (v, Parday).GetHashCode();
			v = (v, Comment).GetHashCode();
			return v;
		}}

		public bool IsEmpty
		{
			get
			{
				// A row counts as empty only when every string is null or empty and both numbers
				// pass VmD.IsNull, so a row holding only a comment is not empty.
				return string.IsNullOrEmpty(ClassName) && string.IsNullOrEmpty(TypeName) && string.IsNullOrEmpty(ItemName) && string.IsNullOrEmpty(Unit) && VmD.IsNull(UnitPrice) && VmD.IsNull(Parday) && string.IsNullOrEmpty(Comment);
			}
		}

		public void Clear()
		{
			ClassName = string.Empty;
			TypeName = string.Empty;
			ItemName = string.Empty;
			Unit = string.Empty;
			UnitPrice = PmEstimate.UnitPrice.Initial;
			Parday = PmEstimate.Parday.Initial;
			Comment = string.Empty;
		}

		public void Save(BinaryWriter bw)
		{
			bw.Write(ClassName);
			bw.Write(TypeName);
			bw.Write(ItemName);
			bw.Write(Unit);
			bw.Write(UnitPrice);
			bw.Write(Parday);
			bw.Write(Comment);
		}
		public void Load(BinaryReader br, int ver)
		{
			// Clear runs first, then every field is overwritten in Save's order, so Load and Save
			// must change together.
			Clear();
			ClassName = br.ReadString();
			TypeName = br.ReadString();
			ItemName = br.ReadString();
			Unit = br.ReadString();
			UnitPrice = br.ReadDouble();
			Parday = br.ReadDouble();
			Comment = br.ReadString();
		}

		public void ExportBin(BinaryWriter bw)
		{
			bw.Write(ClassName);
			bw.Write(TypeName);
			bw.Write(ItemName);
			bw.Write(Unit);
			bw.Write(UnitPrice);
			bw.Write(Parday);
			bw.Write(Comment);
		}

		public void ImportBin(BinaryReader br, int excver)
		{
			Clear();
			ClassName = br.ReadString();
			TypeName = br.ReadString();
			ItemName = br.ReadString();
			Unit = br.ReadString();
			UnitPrice = br.ReadDouble();
			Parday = br.ReadDouble();
			Comment = br.ReadString();
		}
	}
}
