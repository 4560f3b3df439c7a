/*
 * Models a three-level unit-price table: UpClass is a named list of UpType, each UpType a named
 * list of UpItem, and each UpItem carries a unit, a normalized unit price and a Parday value.
 * Every level supports deep Clone, an order-sensitive hash, a readable ToString and lookups by
 * name. Every level also has two binary formats, Save/Load and ExportBin/ImportBin, both writing
 * name, count and then children. Integrate merges incoming data into an existing tree, updating
 * matching entries in place and appending the rest.
 */
using Symerix;
using System;
using System.Collections.Generic;
using System.IO;
namespace ElroRex.Estimate
{
public class UpClass : List<UpType>, ICloneable
{
	public string ClassName { get; set; } = string.Empty;

	public UpClass(){}

	public override int GetHashCode()
	{ unchecked {
		int v = -1521134295;
		// Each step hashes the running value paired with the next element, so the result depends
		// on element order as well as content.
		v = (v, ClassName).GetHashCode();
		foreach(var z in this)
		{
			v = (v, z).GetHashCode();
		}
		return v;
	}}

	public object Clone()
	{
		var tmp = new UpClass();
		tmp.ClassName = (string)ClassName.Clone();
		foreach(var up in this)
		{
			tmp.Add((UpType)up.Clone());
		}
		return tmp;
	}

	public override string ToString()
	{
		string ret = ClassName + "{";
		bool flg = true;
		foreach(var up in this)
		{
			// Children are joined with '/' inside braces, so a class with two types prints as
			// Name{A{...}/B{...}}.
			if(!flg)ret += "/";
			else flg = false;
			ret += up.ToString();
		}
		return ret + "}";
	}

	/// <summary>
	/// Returns the first type whose TypeName matches, or null; GetType below performs the same
	/// lookup.
	/// </summary>
	public UpType GetPart(string partname)
	{
		foreach(var pt in this)
		{
			if(pt.TypeName == partname) return pt;
		}
		return null;
	}

	/// <summary>
	/// Declared with new, so it hides List.Clear, and a call through a List&lt;UpType&gt; reference
	/// clears the elements but keeps ClassName.
	/// </summary>
	new public void Clear()
	{
		base.Clear();
		ClassName = string.Empty;
	}

	public UpType GetType(string tpname)
	{
		foreach(var pt in this)
		{
			if(pt.TypeName == tpname) return pt;
		}
		return null;
	}

	/// <summary>
	/// 整合性を持たせる
	/// </summary>
	public void Integrate(UpType prt)
	{
		foreach(var up in this)
		{
			// Types are matched by TypeName. On a match, each incoming item is merged into the
			// existing type; otherwise prt itself is appended by reference, not copied.
			if(up.TypeName == prt.TypeName)
			{
				foreach(var item in prt)
				{
					up.Integrate(item);
				}
				return;
			}
		}
		Add(prt);
	}
	public void Save(BinaryWriter bw)
	{
		bw.Write(ClassName);
		bw.Write(Count);
		foreach(var up in this)
		{
			up.Save(bw);
		}
	}
	public void Load(BinaryReader br, int ver)
	{
		// Clearing first makes Load replace the current content rather than append to it.
		Clear();
		ClassName = br.ReadString();
		int sct = br.ReadInt32();
		for(int i = 0; i < sct; ++i)
		{
			var tmp = new UpType();
			tmp.Load(br, ver);
			Add(tmp);
		}
	}

	public void ExportBin(BinaryWriter bw)
	{
		bw.Write(ClassName);
		bw.Write(Count);
		foreach(var up in this)
		{
			up.ExportBin(bw);
		}
	}

	public void ImportBin(BinaryReader br, int excver)
	{
		Clear();
		ClassName = br.ReadString();
		int sct = br.ReadInt32();
		for(int i = 0; i < sct; ++i)
		{
			var tmp = new UpType();
			tmp.ImportBin(br, excver);
			Add(tmp);
		}
	}
}
/*****************************************************************************/
	public class UpItem : ICloneable
	{
		public string ItemName { get; set; } = string.Empty;
		public string Condition { get; set; } = string.Empty;
		public string Unit { get; set; } = string.Empty;
		public double m_UnitPrice;
		/// <summary>
		/// Every assignment, including those in Clone, Clear and Load, runs through PmEstimate
		/// normalization.
		/// </summary>
		public double UnitPrice
		{
			get{ return m_UnitPrice; }
			set{ m_UnitPrice = PmEstimate.UnitPrice.Normalize(value); }
		}
		public double m_Parday;
		public double Parday
		{
			get{ return m_Parday; }
			set{ m_Parday = PmEstimate.Parday.Normalize(value); }
		}

		public UpItem(){ Clear(); }

		public override int GetHashCode()
		{ unchecked {
			int v = -272294585;
			v = (v, ItemName).GetHashCode();
			v = (v, Condition).GetHashCode();
			v = (v, Unit).GetHashCode();
			v = (v, UnitPrice).GetHashCode();
			v = (v, Parday).GetHashCode();
			return v;
		}}

		/// <summary>
		/// Fields are joined with commas and the string ends with a trailing comma, as in
		/// name,cond,unit,price,parday,.
		/// </summary>
		public override string ToString()
		{
			string sepa = ",";
			var tmp = ItemName+sepa;
			tmp += Condition + sepa;
			tmp += Unit + sepa;
			tmp += PmEstimate.UnitPrice.ToTextSpc(UnitPrice) + sepa;
			tmp += PmEstimate.Parday.ToTextSpc(Parday) + sepa;
			return tmp;
		}

		public object Clone()
		{
			var tmp = new UpItem();
			tmp.ItemName = (string)ItemName.Clone();
			tmp.Condition = (string)Condition.Clone();
			tmp.Unit = (string)Unit.Clone();
			tmp.UnitPrice = UnitPrice;
			tmp.Parday = Parday;
			return tmp;
		}

		public void Clear()
		{
			ItemName = string.Empty;
			Condition = string.Empty;
			Unit = string.Empty;
			UnitPrice = PmEstimate.UnitPrice.Initial;
			Parday = PmEstimate.Parday.Initial;
		}
		/// <summary>
		/// Save and ExportBin write the same five fields in the same order.
		/// </summary>
		public void Save(BinaryWriter bw)
		{
			bw.Write(ItemName);
			bw.Write(Condition);
			bw.Write(Unit);
			bw.Write(UnitPrice);
			bw.Write(Parday);
		}
		public void Load(BinaryReader br, int ver)
		{
			Clear();
			ItemName = br.ReadString();
			Condition = br.ReadString();
			Unit	 = br.ReadString();
			UnitPrice = br.ReadDouble();
			Parday = br.ReadDouble();
		}

		public void ExportBin(BinaryWriter bw)
		{
			bw.Write(ItemName);
			bw.Write(Condition);
			bw.Write(Unit);
			bw.Write(UnitPrice);
			bw.Write(Parday);
		}

		public void ImportBin(BinaryReader br, int excver)
		{
			Clear();
			ItemName = br.ReadString();
			Condition = br.ReadString();
			Unit	= br.ReadString();
			UnitPrice = br.ReadDouble();
			Parday = br.ReadDouble();
		}
	}
/*****************************************************************************/
	public class UpType : List<UpItem>, ICloneable
	{
		public string TypeName { get; set; } = string.Empty;

		public UpType()
		{
			Clear();
		}

		public override int GetHashCode()
		{ unchecked {
			var v = -542545746;
			v = v * -1521134295 + TypeName.GetHashCode();
			foreach(var item in this)
			{
				v = v * -1521134295 + item.GetHashCode();
			}
			return v;
		}}

		public object Clone()
		{
			var tmp = new UpType();
			tmp.TypeName = (string)TypeName.Clone();
			foreach(var item in this)
			{
				tmp.Add((UpItem)item.Clone());
			}
			return tmp;
		}

		public override string ToString()
		{
			string ret = TypeName + "{";
			bool flg = true;
			foreach(var item in this)
			{
				if(!flg)ret += "/";
				else flg = false;
				ret += item.ToString();
			}
			return ret + "}";
		}

		new public void Clear()
		{
			base.Clear();
			TypeName = string.Empty;
		}

		public UpItem GetItem(string name)
		{
			foreach(var item in this)
			{
				if(item.ItemName == name) return item;
			}
			return null;
		}
		public UpItem GetItemWithCond(string name, string cond)
		{
			foreach(var item in this)
			{
				if(item.ItemName == name && item.Condition == cond) return item;
			}
			return null;
		}

		/// <summary>
		/// 整合性を持たせる
		/// </summary>
		public void Integrate(UpItem detail)
		{
			foreach(var id in this)
			{
				// An item matches only when both ItemName and Condition are equal; then Unit,
				// UnitPrice and Parday are overwritten, and an unmatched item is appended by
				// reference.
				if(id.ItemName == detail.ItemName && id.Condition == detail.Condition)
				{
					id.Unit = detail.Unit;
					id.UnitPrice = detail.UnitPrice;
					id.Parday = detail.Parday;
					return;
				}
			}
			Add(detail);
		}

		/// <summary>
		/// セーブ		
		/// </summary>
		public void Save(BinaryWriter bw)
		{
			bw.Write(TypeName);
			// The count precedes the items so that Load knows how many to read back.
			bw.Write(Count);
			foreach(var ui in this)
			{
				ui.Save(bw);
			}
		}
		public void Load(BinaryReader br, int ver)
		{
			Clear();
			TypeName = br.ReadString();
			int sct = br.ReadInt32();
			for(int i = 0; i < sct; ++i)
			{
				var tmp = new UpItem();
				tmp.Load(br, ver);
				Add(tmp);
			}
		}

		public void ExportBin(BinaryWriter bw)
		{
			bw.Write(TypeName);
			bw.Write(Count);
			foreach(var up in this)
			{
				up.ExportBin(bw);
			}
		}

		public void ImportBin(BinaryReader br, int expver)
		{
			Clear();
			TypeName = br.ReadString();
			int sct = br.ReadInt32();
			for(int i = 0; i < sct; ++i)
			{
				var tmp = new UpItem();
				tmp.ImportBin(br, expver);
				Add(tmp);
			}
		}
	}
}
