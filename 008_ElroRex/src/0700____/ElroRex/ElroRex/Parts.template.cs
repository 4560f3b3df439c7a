/*
 * Holds editable catalogs of concrete grades, H-shaped steel sections, rebar grades, rebar
 * diameters and named Taupa values, plus static Pm* tables of VmD/VmI/VmS descriptors. Every
 * property setter passes its value through the matching descriptor's Normalize, and Clear resets
 * properties to each descriptor's Initial. Each *Ary list subclass drops an item on Add when its
 * key (basis strength, or Name) is already present. SetDefault clears the list and refills it with
 * fixed rows. Save/Load and ExportBin/ImportBin write or read an Int32 count, then each item's
 * fields, then any list-wide scalars, so a reader must consume the fields in exactly the order
 * they were written.
 */
using System.Collections.Generic;
using System.IO;
using Symerix;

namespace ElroRex.Parts {
	/// <summary>
	/// Keeps at most one Concrete per basis strength, with strengths closer than 0.5 treated as the
	/// same, plus one GammaC value for the whole list.
	/// </summary>
	public class ConcreteAry : List<Concrete>, System.ICloneable {
		
		/// <summary>
		/// The parameterless constructor does not call Clear, so this stays 0.0 until Clear,
		/// SetDefault, Load or ImportBin assigns it through the setter.
		/// </summary>
		private double m_GammaC;
		public double GammaC {
			get { return m_GammaC; }
			// Routing through Normalize means values read from a stream are held to the same
			// PmConcrete.GammaC rules as values typed in.
			set { m_GammaC = PmConcrete.GammaC.Normalize(value); }
		}
		
		public ConcreteAry() {}
		
		/// <summary>
		/// This hides List&lt;Concrete&gt;.Clear with new rather than overriding it. A call made
		/// through a List&lt;Concrete&gt; or IList reference reaches the base Clear and leaves
		/// GammaC untouched.
		/// </summary>
		public new void Clear() {
			GammaC = PmConcrete.GammaC.Initial;
			base.Clear();
		}
		
		/// <summary>
		/// Folds GammaC and then each element's hash, in list order, by multiply-and-add. The int
		/// arithmetic wraps on overflow in the default unchecked context, and reordering the
		/// elements changes the result.
		/// </summary>
		public override int GetHashCode() {
			int result = -542545746;
			result = result * -1521134295 + GammaC.GetHashCode();
			foreach (Concrete v in this) {
				result = result * -1521134295 + v.GetHashCode();
			}
			return result;
		}
		
		/// <summary>
		/// Makes a deep copy: every Concrete is cloned and re-added through the deduplicating Add.
		/// The copy therefore matches the source only while the source holds no strengths within
		/// 0.5 of each other.
		/// </summary>
		public object Clone() {
			ConcreteAry cloned = new ConcreteAry();
			cloned.GammaC = GammaC;
			foreach (Concrete v in this) {
				cloned.Add((Concrete) v.Clone());
			}
			return cloned;
		}
		
		/// <summary>
		/// Matches with a tolerance. With 21 stored, 20.6 and 21.4 count as registered because they
		/// differ by less than 0.5, but 20.5 does not, since the test is strict.
		/// </summary>
		public bool IsRegistered(double strength) {
			foreach (Concrete v in this) {
				if (System.Math.Abs(v.BasisStrength - strength) < 0.5) {return true;}
			}
			return false;
		}
		
		public Concrete GetAtBasisStrength(double strength) {
			foreach (Concrete v in this) {
				if (System.Math.Abs(v.BasisStrength - strength) < 0.5) {return v;}
			}
			return null;
		}
		
		/// <summary>
		/// Compares exactly, unlike IsRegistered and GetAtBasisStrength. With 21 stored, passing
		/// 21.3 makes IsRegistered return true while this returns -1.
		/// </summary>
		public int BasisStrengthToIndex(double strength) {
			for (int iv = 0; iv < this.Count; iv++) {
				if (this[iv].BasisStrength == strength) {return iv;}
			}
			return -1;
		}
		
		/// <summary>
		/// Hides List&lt;Concrete&gt;.Add. A concrete within 0.5 of a stored strength is dropped
		/// without any error, and an Add made through a base-typed reference skips this check.
		/// </summary>
		public void Add(Concrete concrete) {
			if (IsRegistered(concrete.BasisStrength)) {
				return;
			}
			base.Add(concrete);
		}
		
		/// <summary>
		/// Clear runs first, so GammaC returns to its initial value and the five grades from 18 to
		/// 30 replace the current contents, in ascending order.
		/// </summary>
		public void SetDefault() {
			this.Clear();
			Add(new Concrete {
				BasisStrength = 18,
				CompressiveStress = 4.5,
				ShearStress = 0.33,
				AdhesionStress = 1.4,
			});
			Add(new Concrete {
				BasisStrength = 21,
				CompressiveStress = 5.25,
				ShearStress = 0.36,
				AdhesionStress = 1.4,
			});
			Add(new Concrete {
				BasisStrength = 24,
				CompressiveStress = 5.5,
				ShearStress = 0.39,
				AdhesionStress = 1.6,
			});
			Add(new Concrete {
				BasisStrength = 27,
				CompressiveStress = 5.5,
				ShearStress = 0.42,
				AdhesionStress = 1.7,
			});
			Add(new Concrete {
				BasisStrength = 30,
				CompressiveStress = 5.5,
				ShearStress = 0.45,
				AdhesionStress = 1.8,
			});
		}
		
		/// <summary>
		/// The layout is an Int32 count, each Concrete's own Save bytes, then GammaC as a double.
		/// Load depends on this exact order.
		/// </summary>
		public void Save(BinaryWriter bw) {
			bw.Write(this.Count);
			foreach (Concrete v in this) {
				v.Save(bw);
			}
			bw.Write(GammaC);
		}
		
		/// <summary>
		/// Every stored record is read even when Add then drops it as a near-duplicate, so the
		/// reader stays aligned and GammaC comes from the right position. As a result, Count after
		/// loading can be lower than the stored count.
		/// </summary>
		public void Load(BinaryReader br, int ver) {
			this.Clear();
			int loadedCount = br.ReadInt32();
			for (int i = 0; i < loadedCount; i++) {
				var v = new Concrete();
				v.Load(br, ver);
				this.Add(v);
			}
			GammaC = br.ReadDouble();
		}
		
		/// <summary>
		/// Writes the same outer layout as Save, but each element uses Concrete.ExportBin.
		/// </summary>
		public void ExportBin(BinaryWriter bw) {
			bw.Write(this.Count);
			foreach (Concrete v in this) {
				v.ExportBin(bw);
			}
			bw.Write(GammaC);
		}
		
		/// <summary>
		/// Mirrors ExportBin, passing excver unchanged to every Concrete.ImportBin.
		/// </summary>
		public void ImportBin(BinaryReader br, int excver) {
			this.Clear();
			int loadedCount = br.ReadInt32();
			for (int i = 0; i < loadedCount; i++) {
				var v = new Concrete();
				v.ImportBin(br, excver);
				this.Add(v);
			}
			GammaC = br.ReadDouble();
		}
		
	}
	
	/// <summary>
	/// One H-shaped section: four dimensions plus section properties and unit weight, each
	/// normalized by the PmHtypesteel descriptor of the same name.
	/// </summary>
	public class Htypesteel : System.ICloneable {
		
		/// <summary>
		/// The constructor does not call Clear, so every field starts at 0.0 rather than at its
		/// descriptor's Initial.
		/// </summary>
		private double m_H;
		private double m_B;
		private double m_t1;
		private double m_t2;
		private double m_MomentOfInertiaOfArea;
		private double m_SectionModulus;
		private double m_CrossSectionArea;
		private double m_UnitWeight;
		public double H {
			get { return m_H; }
			set { m_H = PmHtypesteel.H.Normalize(value); }
		}
		public double B {
			get { return m_B; }
			set { m_B = PmHtypesteel.B.Normalize(value); }
		}
		public double t1 {
			get { return m_t1; }
			set { m_t1 = PmHtypesteel.t1.Normalize(value); }
		}
		public double t2 {
			get { return m_t2; }
			set { m_t2 = PmHtypesteel.t2.Normalize(value); }
		}
		public double MomentOfInertiaOfArea {
			get { return m_MomentOfInertiaOfArea; }
			set { m_MomentOfInertiaOfArea = PmHtypesteel.MomentOfInertiaOfArea.Normalize(value); }
		}
		public double SectionModulus {
			get { return m_SectionModulus; }
			set { m_SectionModulus = PmHtypesteel.SectionModulus.Normalize(value); }
		}
		public double CrossSectionArea {
			get { return m_CrossSectionArea; }
			set { m_CrossSectionArea = PmHtypesteel.CrossSectionArea.Normalize(value); }
		}
		
		public double UnitWeight {
			get { return m_UnitWeight; }
			set { m_UnitWeight = PmHtypesteel.UnitWeight.Normalize(value); }
		}
		
		/// <summary>
		/// Name is the identity key used by HtypesteelAry. It is "H-" followed by H, B, t1 and t2
		/// joined by ×, each formatted by its descriptor's ToText, with _ in place of any value
		/// VmD.IsNull reports as null. The section properties play no part, so two sections with
		/// equal dimensions get the same Name.
		/// </summary>
		public string Name {
			get { return "H-" + (VmD.IsNull(H) ? "_" : PmHtypesteel.H.ToText(H)) + "×" + (VmD.IsNull(B) ? "_" : PmHtypesteel.B.ToText(B)) + "×" + (VmD.IsNull(t1) ? "_" : PmHtypesteel.t1.ToText(t1)) + "×" + (VmD.IsNull(t2) ? "_" : PmHtypesteel.t2.ToText(t2)); }
		}
		
		public Htypesteel() {}
		
		public void Clear() {
			H = PmHtypesteel.H.Initial;
			B = PmHtypesteel.B.Initial;
			t1 = PmHtypesteel.t1.Initial;
			t2 = PmHtypesteel.t2.Initial;
			MomentOfInertiaOfArea = PmHtypesteel.MomentOfInertiaOfArea.Initial;
			SectionModulus = PmHtypesteel.SectionModulus.Initial;
			CrossSectionArea = PmHtypesteel.CrossSectionArea.Initial;
			UnitWeight = PmHtypesteel.UnitWeight.Initial;
		}
		
		/// <summary>
		/// unchecked is required on the leading product because it is a constant expression, which
		/// C# checks for overflow at compile time. The rest is not constant, so it wraps in the
		/// default context. Fields are folded in declaration order.
		/// </summary>
		public override int GetHashCode() {
			return (((((((unchecked(-272294585 * -1521134295) + H.GetHashCode()) * -1521134295 + B.GetHashCode()) * -1521134295 + t1.GetHashCode()) * -1521134295 + t2.GetHashCode()) * -1521134295 + MomentOfInertiaOfArea.GetHashCode()) * -1521134295 + SectionModulus.GetHashCode()) * -1521134295 + CrossSectionArea.GetHashCode()) * -1521134295 + UnitWeight.GetHashCode();
		}
		
		/// <summary>
		/// A memberwise copy gives a fully independent object because every field is a double.
		/// </summary>
		public object Clone() {
			return this.MemberwiseClone();
		}
		
		/// <summary>
		/// Writes eight doubles in a fixed order. Load and ImportBin read them back in that same
		/// order, and ExportBin writes an identical layout.
		/// </summary>
		public void Save(BinaryWriter bw) {
			bw.Write(H);
			bw.Write(B);
			bw.Write(t1);
			bw.Write(t2);
			bw.Write(MomentOfInertiaOfArea);
			bw.Write(SectionModulus);
			bw.Write(CrossSectionArea);
			bw.Write(UnitWeight);
		}
		
		/// <summary>
		/// The version argument is never read. Clear runs first, and then every value read passes
		/// through its normalizing setter.
		/// </summary>
		public void Load(BinaryReader br, int _1) {
			Clear();
			H = br.ReadDouble();
			B = br.ReadDouble();
			t1 = br.ReadDouble();
			t2 = br.ReadDouble();
			MomentOfInertiaOfArea = br.ReadDouble();
			SectionModulus = br.ReadDouble();
			CrossSectionArea = br.ReadDouble();
			UnitWeight = br.ReadDouble();
		}
		
		public void ExportBin(BinaryWriter bw) {
			bw.Write(H);
			bw.Write(B);
			bw.Write(t1);
			bw.Write(t2);
			bw.Write(MomentOfInertiaOfArea);
			bw.Write(SectionModulus);
			bw.Write(CrossSectionArea);
			bw.Write(UnitWeight);
		}
		
		public void ImportBin(BinaryReader br, int excver) {
			Clear();
			H = br.ReadDouble();
			B = br.ReadDouble();
			t1 = br.ReadDouble();
			t2 = br.ReadDouble();
			MomentOfInertiaOfArea = br.ReadDouble();
			SectionModulus = br.ReadDouble();
			CrossSectionArea = br.ReadDouble();
			UnitWeight = br.ReadDouble();
		}
		
	}
	
	/// <summary>
	/// A list of sections that are unique by Name, with Sigmay and E_d shared by the whole list.
	/// </summary>
	public class HtypesteelAry : List<Htypesteel>, System.ICloneable {
		
		private double m_Sigmay;
		private double m_E_d;
		public double Sigmay {
			get { return m_Sigmay; }
			set { m_Sigmay = PmHtypesteel.Sigmay.Normalize(value); }
		}
		public double E_d {
			get { return m_E_d; }
			set { m_E_d = PmHtypesteel.E_d.Normalize(value); }
		}
		
		/// <summary>
		/// Unlike ConcreteAry, the constructor calls Clear, so Sigmay and E_d start at their
		/// descriptors' Initial values.
		/// </summary>
		public HtypesteelAry() {
			this.Clear();
		}
		
		/// <summary>
		/// Hides List&lt;Htypesteel&gt;.Clear in the same way ConcreteAry does, so clearing through
		/// a base reference keeps Sigmay and E_d.
		/// </summary>
		public new void Clear() {
			Sigmay = PmHtypesteel.Sigmay.Initial;
			E_d = PmHtypesteel.E_d.Initial;
			base.Clear();
		}
		
		/// <summary>
		/// Folds Sigmay, then E_d, then each section in list order.
		/// </summary>
		public override int GetHashCode() {
			int result = -542545746;
			result = result * -1521134295 + Sigmay.GetHashCode();
			result = result * -1521134295 + E_d.GetHashCode();
			foreach (Htypesteel v in this) {
				result = result * -1521134295 + v.GetHashCode();
			}
			return result;
		}
		
		public object Clone() {
			HtypesteelAry cloned = new HtypesteelAry();
			cloned.Sigmay = Sigmay;
			cloned.E_d = E_d;
			foreach (Htypesteel v in this) {
				cloned.Add((Htypesteel) v.Clone());
			}
			return cloned;
		}
		
		/// <summary>
		/// Uses exact string equality against each section's Name, which is recomputed from its
		/// dimensions on every comparison.
		/// </summary>
		public bool IsRegistered(string name) {
			foreach (Htypesteel v in this) {
				if (v.Name == name) {return true;}
			}
			return false;
		}
		
		public Htypesteel GetAtName(string name) {
			foreach (Htypesteel v in this) {
				if (v.Name == name) {return v;}
			}
			return null;
		}
		
		public int NameToIndex(string name) {
			for (int iv = 0; iv < this.Count; iv++) {
				if (this[iv].Name == name) {return iv;}
			}
			return -1;
		}
		
		/// <summary>
		/// A section with the same H, B, t1 and t2 as a stored one is dropped, even if its section
		/// properties differ.
		/// </summary>
		public void Add(Htypesteel hsteel) {
			if (IsRegistered(hsteel.Name)) {
				return;
			}
			base.Add(hsteel);
		}
		
		/// <summary>
		/// The list keeps insertion order and does not sort, so H-100 ends up last. All seven rows
		/// have distinct dimensions, so none is dropped.
		/// </summary>
		public void SetDefault() {
			this.Clear();
			Add(new Htypesteel { H = 125, B = 125, t1 = 6.5, t2 = 9, MomentOfInertiaOfArea = 839, SectionModulus = 134, CrossSectionArea = 30, UnitWeight = 23.6 });
			Add(new Htypesteel { H = 150, B = 75, t1 = 5, t2 = 7, MomentOfInertiaOfArea = 666, SectionModulus = 88.8, CrossSectionArea = 17.9, UnitWeight = 14 });
			Add(new Htypesteel { H = 175, B = 175, t1 = 7.5, t2 = 11, MomentOfInertiaOfArea = 2900, SectionModulus = 331, CrossSectionArea = 51.4, UnitWeight = 40.4 });
			Add(new Htypesteel { H = 200, B = 100, t1 = 5.5, t2 = 8, MomentOfInertiaOfArea = 1810, SectionModulus = 181, CrossSectionArea = 26.7, UnitWeight = 20.9 });
			Add(new Htypesteel { H = 200, B = 200, t1 = 8, t2 = 12, MomentOfInertiaOfArea = 4720, SectionModulus = 472, CrossSectionArea = 63.5, UnitWeight = 49.9 });
			Add(new Htypesteel { H = 350, B = 175, t1 = 7, t2 = 11, MomentOfInertiaOfArea = 13500, SectionModulus = 771, CrossSectionArea = 62.9, UnitWeight = 49.4 });
			Add(new Htypesteel { H = 100, B = 100, t1 = 6, t2 = 8, MomentOfInertiaOfArea = 378, SectionModulus = 75.6, CrossSectionArea = 21.6, UnitWeight = 16.9 });
		}
		
		/// <summary>
		/// The layout is a count, eight doubles per section, then Sigmay and E_d.
		/// </summary>
		public void Save(BinaryWriter bw) {
			bw.Write(this.Count);
			foreach (Htypesteel v in this) {
				v.Save(bw);
			}
			bw.Write(Sigmay);
			bw.Write(E_d);
		}
		
		/// <summary>
		/// Sections dropped by Add as duplicates are still read in full, so Sigmay and E_d are read
		/// from the correct offset.
		/// </summary>
		public void Load(BinaryReader br, int ver) {
			this.Clear();
			int loadedCount = br.ReadInt32();
			for (int i = 0; i < loadedCount; i++) {
				var v = new Htypesteel();
				v.Load(br, ver);
				this.Add(v);
			}
			Sigmay = br.ReadDouble();
			E_d = br.ReadDouble();
		}
		
		public void ExportBin(BinaryWriter bw) {
			bw.Write(this.Count);
			foreach (Htypesteel v in this) {
				v.ExportBin(bw);
			}
			bw.Write(Sigmay);
			bw.Write(E_d);
		}
		
		public void ImportBin(BinaryReader br, int excver) {
			this.Clear();
			int loadedCount = br.ReadInt32();
			for (int i = 0; i < loadedCount; i++) {
				var v = new Htypesteel();
				v.ImportBin(br, excver);
				this.Add(v);
			}
			Sigmay = br.ReadDouble();
			E_d = br.ReadDouble();
		}
		
	}
	
	/// <summary>
	/// These descriptors are shared statically. Reassigning one affects every later Normalize,
	/// Initial or ToText call that goes through it.
	/// </summary>
	public static class PmAnchor {
		
		public static VmS Name = new VmS();
		public static VmS Specification = new VmS();
		public static VmD Diameter = new VmD(-1.71e+308, 1, EFrac.Number, 0.1, 999.9);
		public static VmD CrossArea = new VmD(-1.71e+308, 0, EFrac.Number, 1, 9999.9);
		public static VmD 標準耐力 = new VmD(-1.71e+308, 1, EFrac.Number, 0.1, 9999.9);
		public static VmD Taua = new VmD(-1.71e+308, 0, EFrac.Number, 1, 999);
		public static VmD 根入れ長 = new VmD(-1.71e+308, 0, EFrac.Number, 0, 99999);
		public static VmI UnitPrice = new VmI(-2100000000, 0, 9999999);
		public static VmS Remarks = new VmS();
	}
	
	/// <summary>
	/// ConcreteAry.GammaC's setter and Clear read GammaC here. Because Load assigns through
	/// setters, changing a range here also changes how previously saved values come back when
	/// loaded.
	/// </summary>
	public static class PmConcrete {
		
		public static VmD BasisStrength = new VmD(-1.71e+308, 0, EFrac.Number, 0, 999);
		public static VmD CompressiveStress = new VmD(-1.71e+308, 2, EFrac.Number, 0, 99.99);
		public static VmD ShearStress = new VmD(-1.71e+308, 2, EFrac.Number, 0, 99.99);
		public static VmD AdhesionStress = new VmD(-1.71e+308, 1, EFrac.Number, 0, 99.9);
		public static VmD GammaC = new VmD(23, 1, EFrac.Number, 0, 999.9);
		
	}
	
	/// <summary>
	/// Htypesteel and HtypesteelAry setters and Clear go through these. Changing a descriptor
	/// changes both newly entered values and values reloaded from streams.
	/// </summary>
	public static class PmHtypesteel {
		
		public static VmD H = new VmD(-1.71e+308, 0, EFrac.Number, 0, 999);
		public static VmD B = new VmD(-1.71e+308, 0, EFrac.Number, 0, 999);
		public static VmD t1 = new VmD(-1.71e+308, 1, EFrac.Number, 0, 99.9);
		public static VmD t2 = new VmD(-1.71e+308, 0, EFrac.Number, 0, 99);
		public static VmD MomentOfInertiaOfArea = new VmD(-1.71e+308, 0, EFrac.Number, 0, 99999);
		public static VmD SectionModulus = new VmD(-1.71e+308, 1, EFrac.Number, 0, 9999.9);
		public static VmD CrossSectionArea = new VmD(-1.71e+308, 1, EFrac.Number, 0, 999.9);
		
		public static VmD UnitWeight = new VmD(-1.71e+308, 1, EFrac.Number, 0, 999.9);
		
		public static VmD Sigmay = new VmD(235, 1, EFrac.Number, 0, 9999.9);
		public static VmD E_d = new VmD(2, 3, EFrac.Number, 0, 99.999);
		
	}
	
	/// <summary>
	/// Rebar's setters and Clear use these three descriptors.
	/// </summary>
	public static class PmRebar {
		
		public static VmS Name = new VmS();
		public static VmD TensileStressAlway = new VmD(-1.71e+308, 0, EFrac.Number, 0, 9999);
		public static VmD TensileStressSeismic = new VmD(-1.71e+308, 0, EFrac.Number, 0, 9999);
	}
	
	/// <summary>
	/// The first VmI argument for D, -2100000000, is the same value at which RebarD.Name returns an
	/// empty string.
	/// </summary>
	public static class PmRebarD {
		
		public static VmS Name = new VmS();
		public static VmI D = new VmI(-2100000000, 1, 99);
		public static VmD CrossArea = new VmD(-1.71e+308, 2, EFrac.Number, 0, 99999.99);
	}
	
	/// <summary>
	/// Taupa's setters and Clear use these descriptors.
	/// </summary>
	public static class PmTaupa {
		
		public static VmS Name = new VmS();
		public static VmD Value = new VmD(-1.71e+308, 2, EFrac.Number, 0, 9.99);
		
	}
	
	public static class PmWiremesh {
		
		public static VmS Name = new VmS();
		public static VmD CrossNumber = new VmD(-1.71e+308, 1, EFrac.Number, 0, 99.9);
		public static VmD Tension = new VmD(-1.71e+308, 1, EFrac.Number, 0, 999.9);
		
		public static VmD UnitWeight = new VmD(-1.71e+308, 3, EFrac.Number, 0, 9.999);
	}
	
	public static class PmWirerope {
		
		public static VmS Name = new VmS();
		public static VmD CrossArea = new VmD(-1.71e+308, 2, EFrac.Number, 0, 999.99);
		public static VmD YieldTension = new VmD(-1.71e+308, 1, EFrac.Number, 0, 999.9);
		public static VmD BreakingLoad = new VmD(-1.71e+308, 1, EFrac.Number, 0, 999.9);
		
		public static VmD UnitWeight = new VmD(-1.71e+308, 3, EFrac.Number, 0, 9.999);
		
		public static VmD Ep10_5 = new VmD(1, 3, EFrac.Number, 0, 9.999);
		
	}
	
	/// <summary>
	/// A rebar grade identified by Name, with two tensile stress values.
	/// </summary>
	public class Rebar : System.ICloneable {
		
		private string m_Name;
		private double m_TensileStressAlway;
		private double m_TensileStressSeismic;
		public string Name {
			get { return m_Name; }
			set { m_Name = PmRebar.Name.Normalize(value); }
		}
		public double TensileStressAlway {
			get { return m_TensileStressAlway; }
			set { m_TensileStressAlway = PmRebar.TensileStressAlway.Normalize(value); }
		}
		public double TensileStressSeismic {
			get { return m_TensileStressSeismic; }
			set { m_TensileStressSeismic = PmRebar.TensileStressSeismic.Normalize(value); }
		}
		
		/// <summary>
		/// Calls Clear, so a new Rebar starts with every field at its descriptor's Initial.
		/// </summary>
		public Rebar() {
			this.Clear();
		}
		
		public void Clear() {
			Name = PmRebar.Name.Initial;
			TensileStressAlway = PmRebar.TensileStressAlway.Initial;
			TensileStressSeismic = PmRebar.TensileStressSeismic.Initial;
		}
		
		public override int GetHashCode() {
			// Calls Name.GetHashCode directly, so Name must be non-null whenever this runs.
			return (((unchecked(-272294585 * -1521134295) + Name.GetHashCode()) * -1521134295 + TensileStressAlway.GetHashCode()) * -1521134295 + TensileStressSeismic.GetHashCode());
		}
		
		public object Clone() {
			return this.MemberwiseClone();
		}
		
		/// <summary>
		/// BinaryWriter.Write(string) writes a length prefix before the text, and ReadString in
		/// Load and ImportBin consumes it.
		/// </summary>
		public void Save(BinaryWriter bw) {
			bw.Write(Name);
			bw.Write(TensileStressAlway);
			bw.Write(TensileStressSeismic);
		}
		
		/// <summary>
		/// The version argument is unused. Fields are read back in the order Save wrote them.
		/// </summary>
		public void Load(BinaryReader br, int _1) {
			Clear();
			Name = br.ReadString();
			TensileStressAlway = br.ReadDouble();
			TensileStressSeismic = br.ReadDouble();
		}
		
		public void ExportBin(BinaryWriter bw) {
			bw.Write(Name);
			bw.Write(TensileStressAlway);
			bw.Write(TensileStressSeismic);
		}
		
		public void ImportBin(BinaryReader br, int excver) {
			Clear();
			Name = br.ReadString();
			TensileStressAlway = br.ReadDouble();
			TensileStressSeismic = br.ReadDouble();
		}
		
	}
	
	/// <summary>
	/// Has no list-wide values, so its stream layout is just a count followed by the items.
	/// </summary>
	public class RebarAry : List<Rebar>, System.ICloneable {
		
		public RebarAry() {
		}
		
		public override int GetHashCode() {
			int result = -542545746;
			// The initial value is returned unchanged for an empty list.
			foreach (Rebar v in this) {
				result = result * -1521134295 + v.GetHashCode();
			}
			return result;
		}
		
		public object Clone() {
			RebarAry cloned = new RebarAry();
			foreach (Rebar v in this) {
				cloned.Add((Rebar) v.Clone());
			}
			return cloned;
		}
		
		public bool IsRegistered(string name) {
			foreach (Rebar v in this) {
				if (v.Name == name) {return true;}
			}
			return false;
		}
		
		public Rebar GetAtName(string name) {
			foreach (Rebar v in this) {
				if (v.Name == name) {return v;}
			}
			return null;
		}
		
		public int NameToIndex(string name) {
			for (int iv = 0; iv < this.Count; iv++) {
				if (this[iv].Name == name) {return iv;}
			}
			return -1;
		}
		
		/// <summary>
		/// A grade whose Name is already present is dropped, so within one list the names stay
		/// unique.
		/// </summary>
		public void Add(Rebar rebar) {
			if (IsRegistered(rebar.Name)) {
				return;
			}
			base.Add(rebar);
		}
		
		/// <summary>
		/// Replaces the contents with two grades, in this order.
		/// </summary>
		public void SetDefault() {
			this.Clear();
			Add(new Rebar { Name = "SD295A", TensileStressAlway = 180, TensileStressSeismic = 270 });
			Add(new Rebar { Name = "SD345", TensileStressAlway = 200, TensileStressSeismic = 300 });
		}
		
		public void Save(BinaryWriter bw) {
			bw.Write(this.Count);
			foreach (Rebar v in this) {
				v.Save(bw);
			}
		}
		
		public void Load(BinaryReader br, int ver) {
			this.Clear();
			int loadedCount = br.ReadInt32();
			for (int i = 0; i < loadedCount; i++) {
				var v = new Rebar();
				v.Load(br, ver);
				this.Add(v);
			}
		}
		
		public void ExportBin(BinaryWriter bw) {
			bw.Write(this.Count);
			foreach (Rebar v in this) {
				v.ExportBin(bw);
			}
		}
		
		public void ImportBin(BinaryReader br, int excver) {
			this.Clear();
			int loadedCount = br.ReadInt32();
			for (int i = 0; i < loadedCount; i++) {
				var v = new Rebar();
				v.ImportBin(br, excver);
				this.Add(v);
			}
		}
		
	}
	
	/// <summary>
	/// A rebar size keyed by the integer D. Its Name is derived from D rather than stored.
	/// </summary>
	public class RebarD : System.ICloneable {
		
		private int m_D;
		private double m_CrossArea;
		public string Name {
			// For example, D = 13 gives "D13", and D = -2100000000 gives "".
			get { return (m_D == -2100000000 ? "" : ("D" + m_D.ToString())); }
		}
		public int D {
			get { return m_D; }
			set { m_D = PmRebarD.D.Normalize(value); }
		}
		public double CrossArea {
			get { return m_CrossArea; }
			set { m_CrossArea = PmRebarD.CrossArea.Normalize(value); }
		}
		
		public RebarD() {
			this.Clear();
		}
		
		public void Clear() {
			D = PmRebarD.D.Initial;
			CrossArea = PmRebarD.CrossArea.Initial;
		}
		
		public override int GetHashCode() {
			// Only D and CrossArea are hashed, since Name is derived from D.
			return ((unchecked(-272294585 * -1521134295) + D.GetHashCode()) * -1521134295 + CrossArea.GetHashCode());
		}
		
		public object Clone() {
			return this.MemberwiseClone();
		}
		
		public void Save(BinaryWriter bw) {
			bw.Write(D);
			bw.Write(CrossArea);
		}
		
		/// <summary>
		/// The version argument is unused. D is read as Int32 to match the Int32 written by Save.
		/// </summary>
		public void Load(BinaryReader br, int _1) {
			Clear();
			D = br.ReadInt32();
			CrossArea = br.ReadDouble();
		}
		
		public void ExportBin(BinaryWriter bw) {
			bw.Write(D);
			bw.Write(CrossArea);
		}
		
		public void ImportBin(BinaryReader br, int excver) {
			Clear();
			D = br.ReadInt32();
			CrossArea = br.ReadDouble();
		}
		
	}
	
	public class RebarDAry : List<RebarD>, System.ICloneable {
		
		public RebarDAry() {
		}
		
		public override int GetHashCode() {
			int result = -542545746;
			foreach (RebarD v in this) {
				result = result * -1521134295 + v.GetHashCode();
			}
			return result;
		}
		
		public object Clone() {
			RebarDAry cloned = new RebarDAry();
			foreach (RebarD v in this) {
				cloned.Add((RebarD) v.Clone());
			}
			return cloned;
		}
		
		public bool IsRegistered(string name) {
			foreach (RebarD v in this) {
				if (v.Name == name) {return true;}
			}
			return false;
		}
		
		/// <summary>
		/// Compares D directly, while Add deduplicates by Name. The two agree because each D maps
		/// to a distinct Name.
		/// </summary>
		public RebarD GetAtD(int d) {
			foreach (RebarD v in this) {
				if (v.D == d) {return v;}
			}
			return null;
		}
		
		public int NameToIndex(string name) {
			for (int iv = 0; iv < this.Count; iv++) {
				if (this[iv].Name == name) {return iv;}
			}
			return -1;
		}
		
		/// <summary>
		/// Every RebarD whose D is -2100000000 has the Name "", so only the first of these is kept.
		/// </summary>
		public void Add(RebarD rebard) {
			if (IsRegistered(rebard.Name)) {
				return;
			}
			base.Add(rebard);
		}
		
		/// <summary>
		/// Thirteen sizes in ascending D, from D6 to D51. Each Name is distinct, so all thirteen
		/// are kept.
		/// </summary>
		public void SetDefault() {
			this.Clear();
			Add(new RebarD { D = 6, CrossArea = 31.67 });
			Add(new RebarD { D = 10, CrossArea = 71.33 });
			Add(new RebarD { D = 13, CrossArea = 126.7 });
			Add(new RebarD { D = 16, CrossArea = 198.6 });
			Add(new RebarD { D = 19, CrossArea = 286.5 });
			Add(new RebarD { D = 22, CrossArea = 387.1 });
			Add(new RebarD { D = 25, CrossArea = 506.7 });
			Add(new RebarD { D = 29, CrossArea = 642.4 });
			Add(new RebarD { D = 32, CrossArea = 794.2 });
			Add(new RebarD { D = 35, CrossArea = 956.6 });
			Add(new RebarD { D = 38, CrossArea = 1140 });
			Add(new RebarD { D = 41, CrossArea = 1340 });
			Add(new RebarD { D = 51, CrossArea = 2027 });
		}
		
		public void Save(BinaryWriter bw) {
			bw.Write(this.Count);
			foreach (RebarD v in this) {
				v.Save(bw);
			}
		}
		
		/// <summary>
		/// Sizes dropped by Add are still read in full, so later records stay aligned.
		/// </summary>
		public void Load(BinaryReader br, int ver) {
			this.Clear();
			int loadedCount = br.ReadInt32();
			for (int i = 0; i < loadedCount; i++) {
				var v = new RebarD();
				v.Load(br, ver);
				this.Add(v);
			}
		}
		
		public void ExportBin(BinaryWriter bw) {
			bw.Write(this.Count);
			foreach (RebarD v in this) {
				v.ExportBin(bw);
			}
		}
		
		public void ImportBin(BinaryReader br, int excver) {
			this.Clear();
			int loadedCount = br.ReadInt32();
			for (int i = 0; i < loadedCount; i++) {
				var v = new RebarD();
				v.ImportBin(br, excver);
				this.Add(v);
			}
		}
		
	}
	
	/// <summary>
	/// A named value. The constructor does not call Clear, so Name is null and Value is 0.0 until
	/// they are assigned.
	/// </summary>
	public class Taupa : System.ICloneable {
		
		private string m_Name;
		private double m_Value;
		public string Name {
			get { return m_Name; }
			set { m_Name = PmTaupa.Name.Normalize(value); }
		}
		public double Value {
			get { return m_Value; }
			set { m_Value = PmTaupa.Value.Normalize(value); }
		}
		
		public Taupa() {}
		
		public void Clear() {
			Name = PmTaupa.Name.Initial;
			Value = PmTaupa.Value.Initial;
		}
		
		public override int GetHashCode() {
			// Hashing through a ValueTuple tolerates a null Name, since ValueTuple hashes each
			// component with the default equality comparer.
			return (Name, Value).GetHashCode();
		}
		
		public object Clone() {
			// A memberwise copy is enough: the copy shares the immutable Name string and copies
			// the double.
			return this.MemberwiseClone();
		}
		
		public void Save(BinaryWriter bw) {
			bw.Write(Name);
			bw.Write(Value);
		}
		
		/// <summary>
		/// The version argument is unused. Name is read as a length-prefixed string and then Value
		/// as a double.
		/// </summary>
		public void Load(BinaryReader br, int _1) {
			Clear();
			Name = br.ReadString();
			Value = br.ReadDouble();
		}
		
		public void ExportBin(BinaryWriter bw) {
			bw.Write(Name);
			bw.Write(Value);
		}
		
		public void ImportBin(BinaryReader br, int excver) {
			Clear();
			Name = br.ReadString();
			Value = br.ReadDouble();
		}
		
	}
	
	public class TaupaAry : List<Taupa>, System.ICloneable {
		
		public TaupaAry() {
		}
		
		public override int GetHashCode() {
			int result = -542545746;
			foreach (Taupa v in this) {
				result = result * -1521134295 + v.GetHashCode();
			}
			return result;
		}
		
		public object Clone() {
			TaupaAry cloned = new TaupaAry();
			foreach (Taupa v in this) {
				cloned.Add((Taupa) v.Clone());
			}
			return cloned;
		}
		
		public bool IsRegistered(string name) {
			foreach (Taupa v in this) {
				if (v.Name == name) {return true;}
			}
			return false;
		}
		
		public Taupa GetAtName(string name) {
			foreach (Taupa v in this) {
				if (v.Name == name) {return v;}
			}
			return null;
		}
		
		public int NameToIndex(string name) {
			for (int iv = 0; iv < this.Count; iv++) {
				if (this[iv].Name == name) {return iv;}
			}
			return -1;
		}
		
		/// <summary>
		/// Deduplicates by Name only. Several default rows share Value 0.08, 0.14 or 0.48, but
		/// their names differ, so all of them are kept.
		/// </summary>
		public void Add(Taupa taupa) {
			if (IsRegistered(taupa.Name)) {
				return;
			}
			base.Add(taupa);
		}
		
		/// <summary>
		/// Replaces the contents with fourteen named values in this fixed order.
		/// </summary>
		public void SetDefault() {
			this.Clear();
			Add(new Taupa { Name = "岩盤 硬岩", Value = 1.2 });
			Add(new Taupa { Name = "岩盤 軟岩", Value = 0.8 });
			Add(new Taupa { Name = "岩盤 風化岩", Value = 0.48 });
			Add(new Taupa { Name = "岩盤 土丹", Value = 0.48 });
			Add(new Taupa { Name = "砂礫 N値10", Value = 0.08 });
			Add(new Taupa { Name = "砂礫 N値20", Value = 0.14 });
			Add(new Taupa { Name = "砂礫 N値30", Value = 0.2 });
			Add(new Taupa { Name = "砂礫 N値40", Value = 0.28 });
			Add(new Taupa { Name = "砂礫 N値50", Value = 0.36 });
			Add(new Taupa { Name = "砂 N値10", Value = 0.08 });
			Add(new Taupa { Name = "砂 N値20", Value = 0.14 });
			Add(new Taupa { Name = "砂 N値30", Value = 0.18 });
			Add(new Taupa { Name = "砂 N値40", Value = 0.23 });
			Add(new Taupa { Name = "砂 N値50", Value = 0.24 });
		}
		
		public void Save(BinaryWriter bw) {
			bw.Write(this.Count);
			foreach (Taupa v in this) {
				v.Save(bw);
			}
		}
		
		public void Load(BinaryReader br, int ver) {
			this.Clear();
			int loadedCount = br.ReadInt32();
			for (int i = 0; i < loadedCount; i++) {
				var v = new Taupa();
				v.Load(br, ver);
				this.Add(v);
			}
		}
		
		public void ExportBin(BinaryWriter bw) {
			bw.Write(this.Count);
			foreach (Taupa v in this) {
				v.ExportBin(bw);
			}
		}
		
		/// <summary>
		/// Mirrors ExportBin. Entries whose Name repeats an earlier one are read and then dropped
		/// by Add.
		/// </summary>
		public void ImportBin(BinaryReader br, int excver) {
			this.Clear();
			int loadedCount = br.ReadInt32();
			for (int i = 0; i < loadedCount; i++) {
				var v = new Taupa();
				v.ImportBin(br, excver);
				this.Add(v);
			}
		}
		
	}
}
