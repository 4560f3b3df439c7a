/*
 * Holds four concrete strength values, each normalised through PmConcrete on assignment and reset
 * to PmConcrete initial values by Clear. The class also provides a combined hash, a shallow clone
 * and binary persistence.
 */
using System;
using System.IO;
using Symerix;

namespace ElroRex.Parts
{
public class Concrete : ICloneable
{
  public double   BasisStrength {
    get { return m_BasisStrength; }
    set { m_BasisStrength= PmConcrete.BasisStrength.Normalize(value); }
  }
  private double   m_BasisStrength;
  public double   CompressiveStress {
    get { return m_CompressiveStress; }
    set { m_CompressiveStress= PmConcrete.CompressiveStress.Normalize(value); }
  }
  private double   m_CompressiveStress;
  public double   ShearStress {
    get { return m_ShearStress; }
    set { m_ShearStress= PmConcrete.ShearStress.Normalize(value); }
  }
  private double   m_ShearStress;
  public double   AdhesionStress {
    get { return m_AdhesionStress; }
    set { m_AdhesionStress= PmConcrete.AdhesionStress.Normalize(value); }
  }
  private double   m_AdhesionStress;

  //-------------------- コンストラクタ
  public Concrete() { Clear(); }
  public void Clear() {
    BasisStrength  = PmConcrete.BasisStrength.Initial;
    CompressiveStress = PmConcrete.CompressiveStress.Initial;
    ShearStress    = PmConcrete.ShearStress.Initial;
    AdhesionStress = PmConcrete.AdhesionStress.Initial;
  }
  public override
  int GetHashCode() {
    // Multiply-and-add over the four values in a fixed order, so equal values give equal hashes;
    // overflow wraps unless checked arithmetic is enabled.
    var h= -272294585;
    h= h * -1521134295 + BasisStrength.GetHashCode();
    h= h * -1521134295 + CompressiveStress.GetHashCode();
    h= h * -1521134295 + ShearStress.GetHashCode();
    h= h * -1521134295 + AdhesionStress.GetHashCode();

    return h;
  }
  public  object  Clone() { return MemberwiseClone(); }

  /// <summary>
  /// Save/Load and ExportBin/ImportBin use the same four-double layout in the same order. Load and
  /// ImportBin call Clear first, so if a read throws midway, the fields not yet read keep their
  /// initial values.
  /// </summary>
  public void Save(BinaryWriter bw) {
    bw.Write(BasisStrength);
    bw.Write(CompressiveStress);
    bw.Write(ShearStress);
    bw.Write(AdhesionStress);
  }
  public void Load(BinaryReader br, int ver) {
    Clear();
    BasisStrength  =            br.ReadDouble();
    CompressiveStress  =        br.ReadDouble();
    ShearStress    =            br.ReadDouble();
    AdhesionStress =            br.ReadDouble();
  }
  public void ExportBin(BinaryWriter bw) {
    bw.Write(BasisStrength);
    bw.Write(CompressiveStress);
    bw.Write(ShearStress);
    bw.Write(AdhesionStress);
  }
  public void ImportBin(BinaryReader br, int excver) {
    Clear();
    BasisStrength  =            br.ReadDouble();
    CompressiveStress  =        br.ReadDouble();
    ShearStress    =            br.ReadDouble();
    AdhesionStress =            br.ReadDouble();
  }
}
}
