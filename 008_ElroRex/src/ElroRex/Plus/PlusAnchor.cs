/*
 * Holds allowable-strength data for anchor fittings, plus a list of them keyed by name. Each
 * stored value passes through a PmPlusParts normalizer when assigned, while TA1 and TA2 are
 * recomputed from A and σa on every read. PlusAnchorAry fills itself with a fixed default
 * catalogue on construction and ignores an Add whose name is already present. It is searched
 * linearly by name, so GetAtName returns null and NameToIndex returns -1 for an unknown name.
 */
using System;
using System.Collections.Generic;

namespace ElroRex.DalviVex.Plus
{
	public class PlusAnchor
	{
		public string Name { get; set; }		///< 金物名称

		double m_A;		///< A スリーブの断面積 (mm²)
		public double A
		{
			get { return m_A; }
			set {
				m_A = PmPlusParts.A.Normalize(value);
			}
		}///< A スリーブの断面積 (mm²)

		/// <summary>
		/// Stored directly and separate from TA1, which is computed from A and σa. Covered-soil and
		/// soil checks read this value, and rock checks read TA1.
		/// </summary>
		double m_Ta1;		///< Ta1
		public double Ta1
		{
			get { return m_Ta1; }
			set {
				m_Ta1 = PmPlusParts.Ta1.Normalize(value); }
		} ///< Ta1

		double m_σa;		///< σa　許容応力度（N/mm²）
		public double σa
		{
			get { return m_σa; }
			set {
				m_σa = PmPlusParts.σa.Normalize(value); }
		} ///< σa　許容応力度（N/mm²）

		double m_l;				///< l
		public double l
		{
			get { return m_l; }
			set { m_l = PmPlusParts.l.Normalize(value); }
		} ///< l

		double m_Length;		///< 長さ（mm）
		public double Length {
			get { return m_Length; }
			set { m_Length = PmPlusParts.Length.Normalize(value); }}///< 長さ（mm）

		/// <summary>
		/// fs
		/// </summary>
		public double fs
		{
			get {
				var v_σa = σa;
				if (Symerix.VmD.IsNull(v_σa))
					return -1.71e+308;

				// Shear allowable is σa divided by √3, e.g. 180 / 1.732 ≈ 103.9.
				return PmPlusParts.fs.Normalize(v_σa / Math.Sqrt(3.0));
			}
		} ///< fs

		/// <summary>
		/// TA1N
		/// </summary>
		public double TA1N
		{
			get {
				var v_A = A;
				if (Symerix.VmD.IsNull(v_A))
					return -1.71e+308;

				var v_fs = fs;
				if (Symerix.VmD.IsNull(v_fs))
					return -1.71e+308;

				// For D22 anchors, A 245 × fs 103.9 ≈ 25,461 N, which TA1 turns into about 25.5
				// kN.
				return PmPlusParts.TA1N.Normalize(v_A * v_fs);
			}
		} ///< TA1N(N) = A*fs

		/// <summary>
		/// TA1
		/// </summary>
		public double TA1
		{
			get {
				var v_TA1N = TA1N;
				if (Symerix.VmD.IsNull(v_TA1N))
					return -1.71e+308;

				return PmPlusParts.TA1.Normalize(v_TA1N / 1000.0);
			}
		}///< TA1(kN) = TA1N/1000

		/// <summary>
		/// TA2N
		/// </summary>
		public double TA2N
		{
			get {
				var v_A = A;
				if (Symerix.VmD.IsNull(v_A))
					return -1.71e+308;

				var v_σa = σa;
				if (Symerix.VmD.IsNull(v_σa))
					return -1.71e+308;

				// For D22 anchors, 245 × 180 = 44,100 N, which TA2 turns into 44.1 kN.
				return PmPlusParts.TA2N.Normalize(v_A * v_σa);
			}
		} ///< TA2N(N) = A*σa

		/// <summary>
		/// TA2
		/// </summary>
		public double TA2
		{
			get {
				var v_TA2N = TA2N;
				if (Symerix.VmD.IsNull(v_TA2N))
					return -1.71e+308;

				return PmPlusParts.TA2.Normalize(v_TA2N / 1000.0);
			}
		} ///< TA2(kN) = TA2N/1000

		/// <summary>
		/// Ta2N
		/// </summary>
		public double Ta2N { get {return TA2N;}	}///< Ta2N

		/// <summary>
		/// Ta2
		/// </summary>
		public double Ta2 { get {return TA2;}	}///< Ta2

		public PlusAnchor(){Clear();}

		/// <summary>
		/// Resets every stored field to its PmPlusParts initial value. The constructor calls it, so
		/// a new anchor starts from these values.
		/// </summary>
		public void Clear()
		{
			Name = PmPlusParts.Name.Initial;
			A = PmPlusParts.A.Initial;
			Ta1 = PmPlusParts.Ta1.Initial;
			σa = PmPlusParts.σa.Initial;
			l = PmPlusParts.l.Initial;
			Length = PmPlusParts.Length.Initial;
		}

		/// <summary>
		/// Chains tuple hashes over the six stored fields. The computed TA values are left out
		/// because they derive from A and σa.
		/// </summary>
		public override int GetHashCode()
			=> (((((Name, A).GetHashCode(), Ta1).GetHashCode(), σa).GetHashCode(), l).GetHashCode(), Length).GetHashCode();

		public object Clone()
			=> MemberwiseClone();
	} // class PlusAnchor

	/// <summary>
	/// A name-keyed list of anchors that a new instance fills with the default catalogue through
	/// SetDefault.
	/// </summary>
	public class PlusAnchorAry : List<PlusAnchor>, ICloneable
	{
		public PlusAnchorAry()
			=> SetDefault();

		public override int GetHashCode()
		{
			int hash = -542545746;
			// Folds each anchor into the hash in list order, so the same anchors in a different
			// order usually hash differently.
			foreach (var each in this)
				hash = (hash, each).GetHashCode();

			return hash;
		}

		public object Clone()
		{
			var tmp = new PlusAnchorAry();
			foreach (var each in this)
				tmp.Add((PlusAnchor)each.Clone());

			return tmp;
		}

		public bool IsRegistered(string name)
		{
			foreach (var each in this)
				if (each.Name == name)
					return true;

			return false;
		}

		public PlusAnchor GetAtName(string name)
		{
			foreach (var each in this)
				if (each.Name == name)
					return each;

			return null;
		}

		public int NameToIndex(string name)
		{
			for (int i = 0; i < Count; i++)
				if (this[i].Name == name)
					return i;

			return -1;
		}

		public new void Add(PlusAnchor ac)
		{
			// An anchor whose name is already present is dropped silently, so the first entry for
			// a name wins.
			if (IsRegistered(ac.Name))
				return;

			base.Add(ac);
		}

		public void SetDefault()
		{
			// This clears the list itself, through List.Clear, before the defaults are added.
			Clear();
			{
				var p = new PlusAnchor();
				p.Name = "D22(M20)×1000";
				p.A = 245.0;
				p.Ta1 = 35.0;
				p.σa = 180.0;
				p.l = 69.8;
				p.Length = 1000.0;
				Add(p);
			}
			{
				var p = new PlusAnchor();
				p.Name = "D22(M20)×1000TF";
				p.A = 245.0;
				p.Ta1 = 35.0;
				p.σa = 180.0;
				p.l = 69.8;
				p.Length = 1000.0;
				Add(p);
			}
			{
				var p = new PlusAnchor();
				p.Name = "D25(M24)×1000";
				p.A = 353.0;
				// D25 anchors leave Ta1 at -1.71e+308. Only their computed TA1 and TA2 hold
				// values.
				p.Ta1 = -1.71e+308; // ない
				p.σa = 180.0;
				p.l = 79.8;
				p.Length = 1000.0;
				Add(p);
			}
			{
				var p = new PlusAnchor();
				p.Name = "D25(M24)×1000TF";
				p.A = 353.0;
				p.Ta1 = -1.71e+308; // ない
				p.σa = 180.0;
				p.l = 79.8;
				p.Length = 1000.0;
				Add(p);
			}
			{
				var p = new PlusAnchor();
				p.Name = "D22(M20)×750";
				p.A = 245.0;
				p.Ta1 = 25.0;
				p.σa = 180.0;
				p.l = 69.8;
				p.Length = 750.0;
				Add(p);
			}
			{
				var p = new PlusAnchor();
				p.Name = "D22(M20)×750TF";
				p.A = 245.0;
				p.Ta1 = 25.0;
				p.σa = 180.0;
				p.l = 69.8;
				p.Length = 750.0;
				Add(p);
			}
			{
				var p = new PlusAnchor();
				p.Name = "土被り部特殊アンカー12P";
				// Special soil anchors set only Name and Ta1. A, σa, l and Length keep the initial
				// values from PlusAnchor.Clear, so their computed TA values follow from those.
				p.Ta1 = 25.0;
				Add(p);
			}
			{
				var p = new PlusAnchor();
				p.Name = "土被り部特殊アンカー12PTF";
				p.Ta1 = 25.0;
				Add(p);
			}
			{
				var p = new PlusAnchor();
				p.Name = "土被り部特殊アンカー14P";
				p.Ta1 = 35.0;
				Add(p);
			}
			{
				var p = new PlusAnchor();
				p.Name = "土被り部特殊アンカー14PTF";
				p.Ta1 = 35.0;
				Add(p);
			}
			{
				var p = new PlusAnchor();
				p.Name = "土砂部特殊アンカー12P";
				p.Ta1 = 25.0;
				Add(p);
			}
			{
				var p = new PlusAnchor();
				p.Name = "土砂部特殊アンカー12PTF";
				p.Ta1 = 25.0;
				Add(p);
			}
			{
				var p = new PlusAnchor();
				p.Name = "土砂部特殊アンカー14P";
				p.Ta1 = 35.0;
				Add(p);
			}
			{
				var p = new PlusAnchor();
				p.Name = "土砂部特殊アンカー14PTF";
				p.Ta1 = 35.0;
				Add(p);
			}
		}
	} // class PlusAnchorAry
} // ElroRex.DalviVex.Plus
