/*
 * Defines an anchor specification and a name-keyed list of them, used to compute a design capacity
 * τ and to pick the lightest adequate anchor. Every property setter passes its value through the
 * matching PmAnchor normaliser. Clear resets all properties to PmAnchor initial values, and the
 * kind then decides whether capacity is given directly. AnchorAry keeps names unique through its
 * Add, offers stock rock and soil sets, and selects an anchor by calling τ on each entry.
 * Save/Load and ExportBin/ImportBin write and read the same nine fields in the same order, so a
 * change to one side must be matched on the other.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Symerix;

namespace ElroRex.Parts {
public class Anchor : ICloneable {
  public  string      Name {
    get { return m_Name; }
    set { m_Name= PmAnchor.Name.Normalize(value); }
  }
  private string      m_Name;
  /// <summary>
  /// Kind changes only through Clear or the binary readers, and the readers call Clear right after
  /// setting it.
  /// </summary>
  public  EanchorKind     Kind   { get; private set; }
  public  double      Diameter {
    get { return m_Diameter; }
    set { m_Diameter= PmAnchor.Diameter.Normalize(value); }
  }
  private double      m_Diameter;
  public  double      CrossArea {
    get { return m_CrossArea; }
    set { m_CrossArea= PmAnchor.CrossArea.Normalize(value); }
  }
  private double      m_CrossArea;
  public  double      Taua {
    get { return m_Taua; }
    set { m_Taua= PmAnchor.Taua.Normalize(value); }
  }
  private double      m_Taua;
  public  double      標準耐力 {
    get { return m_標準耐力; }
    set { m_標準耐力= PmAnchor.標準耐力.Normalize(value); }
  }
  private double      m_標準耐力;
  public  double      根入れ長 {
    get { return m_根入れ長; }
    set { m_根入れ長= PmAnchor.根入れ長.Normalize(value); }
  }
  private double      m_根入れ長;
  public  string      Remarks {
    get { return m_Remarks; }
    set { m_Remarks= PmAnchor.Remarks.Normalize(value); }
  }
  private string      m_Remarks;
  // ユーザー直接指定
  public bool Flg直接指定 { get; set; } = false;

  public Anchor(EanchorKind kind) { Clear(kind); }
  public void Clear(EanchorKind kind) {
    Kind       = kind;
    Name       = PmAnchor.Name.Initial;
    Diameter   = PmAnchor.Diameter.Initial;
    CrossArea  = PmAnchor.CrossArea.Initial;
    Taua       = PmAnchor.Taua.Initial;
    標準耐力   = PmAnchor.標準耐力.Initial;
    根入れ長   = PmAnchor.根入れ長.Initial;
    Remarks    = PmAnchor.Remarks.Initial;

    switch (kind) {
    // Soil anchors default to direct capacity and rock anchors to computed capacity. Any other
    // kind leaves the flag as it was, which is false on construction.
    case EanchorKind.岩盤用: Flg直接指定= false; break;
    case EanchorKind.土中用: Flg直接指定= true;  break;
    }
  }
  public override
  int GetHashCode() {
    // Nests value tuples so the hash covers every stored field except Kind; two anchors that
    // differ only in kind hash alike.
    return (((((((Name.GetHashCode(), Diameter).GetHashCode(), CrossArea).GetHashCode(), Taua).GetHashCode(), 標準耐力).GetHashCode(), 根入れ長).GetHashCode(), Remarks).GetHashCode(), Flg直接指定).GetHashCode();
  }
  /// <summary>
  /// A shallow copy gives an independent anchor here, because every field is a string, double, bool
  /// or enum.
  /// </summary>
  public  object  Clone() { return MemberwiseClone(); }

  public double τ_N(double anchorFactor, double 低減係数) {
    var taua= Taua;   if (taua.IsNull()) { return -1.71E+308; }
    var crossarea= CrossArea; if (crossarea.IsNull()) { return -1.71E+308; }
    if (anchorFactor.IsNull()) { return -1.71E+308; }

    // Rock capacity is Taua × CrossArea × both factors. For the stock D22 entry with both factors
    // 1 this gives 103.0 × 245 = 25235, and τ divides that to 25.235 before normalisation.
    return PmAnchorBolt.τ_N.Normalize(taua * crossarea * 低減係数 * anchorFactor);
  }
  public double τ(double anchorFactor, double 低減係数) {
    // A directly specified capacity bypasses both factors and the kind switch.
    if (Flg直接指定) { return PmAnchorBolt.τ.Normalize(標準耐力); }

    if (anchorFactor.IsNull()) { return -1.71E+308; }
    if (低減係数    .IsNull()) { return -1.71E+308; }

    var w= -1.71E308;
    switch (Kind) {
    // τ(kN)=τa×As×係数/1000
    case EanchorKind.岩盤用: { var v= τ_N(anchorFactor, 低減係数); if (v.IsNull()) { return -1.71E+308; }
           w= v / 1000;
      } break;
      // 土中アンカーの場合は直接指定する
    case EanchorKind.土中用: {
        // Reached only when a soil anchor has its direct flag cleared; the standard capacity is
        // then scaled by both factors.
        var x= 標準耐力; if (x.IsNull()) { return -1.71E+308; }
        var y= 低減係数; if (y.IsNull()) { return -1.71E+308; }
        w= x * y * anchorFactor;
      } break;
    }
    return PmAnchorBolt.τ.Normalize(w);
  }
  public void Save(BinaryWriter bw) {
    bw.Write((int)Kind);
    bw.Write(Name);
    bw.Write(Diameter);
    bw.Write(CrossArea);
    bw.Write(Taua);
    bw.Write(Flg直接指定);
    bw.Write(標準耐力);
    bw.Write(根入れ長);
    bw.Write(Remarks);
  }
  public void Load(BinaryReader br, int ver) {
    Kind       =       (EanchorKind)br.ReadInt32();
    Clear(Kind);
    Name       =       br.ReadString();
    Diameter   =       br.ReadDouble();
    CrossArea  =       br.ReadDouble();
    Taua       =       br.ReadDouble();
    Flg直接指定=       br.ReadBoolean();
    標準耐力   =       br.ReadDouble();
    根入れ長   =       br.ReadDouble();
    Remarks    =       br.ReadString();
  }
  public void ExportBin(BinaryWriter bw) {
    bw.Write((int)Kind);
    bw.Write(Name);
    bw.Write(Diameter);
    bw.Write(CrossArea);
    bw.Write(Taua);
    bw.Write(Flg直接指定);
    bw.Write(標準耐力);
    bw.Write(根入れ長);
    bw.Write(Remarks);
  }
  public void ImportBin(BinaryReader br, int excver) {
    Kind       =       (EanchorKind)br.ReadInt32();
    Clear(Kind);
    Name       =       br.ReadString();
    Diameter   =       br.ReadDouble();
    CrossArea  =       br.ReadDouble();
    Taua       =       br.ReadDouble();
    Flg直接指定=       br.ReadBoolean();
    標準耐力   =       br.ReadDouble();
    根入れ長   =       br.ReadDouble();
    Remarks    =       br.ReadString();
  }
}
public class AnchorAry : List<Anchor>, ICloneable {
  public AnchorAry() { }

  /// <summary>
  /// Combines entry hashes in list order, so reordering the list changes the result; the
  /// multiplication wraps on overflow unless checked arithmetic is enabled.
  /// </summary>
  public  override
    int GetHashCode() {
    var r= -542545746;
    foreach (var anchor in this) {
      r= r * -1521134295 + anchor.GetHashCode();
    }
    return r;
  }
  /// <summary>
  /// Unlike Anchor.Clone, this copies each entry, so the new list shares no Anchor objects with
  /// this one.
  /// </summary>
  public  object  Clone() {
    var ret= new AnchorAry();
    foreach (var anchor in this) {
      ret.Add((Anchor)anchor.Clone());
    }
    return ret;
  }

  /// <summary>
  /// Name matching in these lookups is exact ordinal string equality. NameToIndex returns -1 and
  /// GetAtName returns null when the name is absent.
  /// </summary>
  public bool IsRegistered(string name) {
    foreach (var anchor in this) {
      if (anchor.Name == name) { return true; }
    }
    return false;
  }
  public Anchor GetAtName(string name) {
    foreach (var anchor in this) {
      if (anchor.Name == name) { return anchor; }
    }
    return null;
  }
  public int NameToIndex(string name) {
    for (var i= 0; i < this.Count; i++) {
      if (this[i].Name == name) { return i; }
    }
    return -1;
  }
  // 定着版内アンカー自動選定
  public string PocketAutoAnchor(EanchorAreaDetail kind, double maxload, double factor, double 低減係数) {
    if (!Enum.IsDefined(typeof(EanchorAreaDetail), kind)) { return string.Empty; }

    // Keeps the anchor with the smallest τ that still reaches maxload; on equal τ the earlier
    // entry wins because of the >= test. For example, with maxload 30 and τ values 25.2, 36.4 and
    // 47.3, the 36.4 entry is chosen. If no entry reaches maxload, the result is empty.
    var minidx= -1;
    var total = double.MaxValue;
    for (var i= 0; i < Count; i++) {
      var load= this[i].τ(factor, 低減係数);
      if (load.IsNull()) { continue; }
      if (load <  maxload) { continue; }
      if (load >= total) { continue; }

      minidx= i; total= load;
    }
    return minidx < 0 ? string.Empty : this[minidx].Name;
  }
  // 蓋コン内アンカー自動選定
  public string CoverAutoAnchor(EanchorAreaDetail kind, double maxload, double factor, double 低減係数) {
    if (!Enum.IsDefined(typeof(EanchorAreaDetail), kind)) { return string.Empty; }

    // Same selection rule as PocketAutoAnchor.
    var minidx= -1;
    var total = double.MaxValue;
    for (var i= 0; i < Count; i++) {
      var load= this[i].τ(factor, 低減係数);
      if (load.IsNull()) { continue; }
      if (load <  maxload) { continue; }
      if (load >= total) { continue; }

      minidx= i; total= load;
    }
    return minidx < 0 ? string.Empty : this[minidx].Name;
  }
  // アンカーの追加
  public  new void Add(Anchor anchor) {
    if (IsRegistered(anchor.Name)) { return; }
    base.Add(anchor);
  }

  // アンカー規格の初期セット
  // 岩盤用
  public void SetDefaultRock() {
    // Clears first, so the stock set replaces any existing entries. Properties not set in an
    // initializer keep the PmAnchor initial values from the constructor's Clear.
    Clear();
    Add(new Anchor(EanchorKind.岩盤用) { Name= "D22(M20)×1000", Diameter= 22, CrossArea= 245, Taua= 103.0, 根入れ長= 900,  Remarks= "" });
    Add(new Anchor(EanchorKind.岩盤用) { Name= "D25(M24)×1000", Diameter= 25, CrossArea= 353, Taua= 103.0, 根入れ長= 900,  Remarks= "" });
    Add(new Anchor(EanchorKind.岩盤用) { Name= "D29(M27)×1000", Diameter= 29, CrossArea= 459, Taua= 103.0, 根入れ長= 900,  Remarks= "" });
    Add(new Anchor(EanchorKind.岩盤用) { Name= "D32(M30)×1000", Diameter= 32, CrossArea= 561, Taua= 103.0, 根入れ長= 900,  Remarks= "" });
    Add(new Anchor(EanchorKind.岩盤用) { Name= "D38(M36)×1400", Diameter= 38, CrossArea= 817, Taua= 103.0, 根入れ長= 1250, Remarks= "" });
    // This entry is a rock anchor but is directly specified, so τ returns its 80 without applying
    // the factors.
    Add(new Anchor(EanchorKind.岩盤用) { Name= "φ38×1200",      Diameter= 37.2, 根入れ長= 1130, Flg直接指定= true,  標準耐力= 80,  Remarks= "" });
  }
  // 土中用
  // 土中のアンカーは他数の情報をもたないので、直接指定する
  public void SetDefaultSand() {
    Clear();
    Add(new Anchor(EanchorKind.土中用) { Name= "高耐力アンカー(プレート羽付)1500mmB", Flg直接指定= true, 標準耐力=25, Remarks= "標準耐力が25kNのアンカー" });
    Add(new Anchor(EanchorKind.土中用) { Name= "高耐力アンカー(プレート羽付)1500mm",  Flg直接指定= true, 標準耐力=35, Remarks= "" });
    Add(new Anchor(EanchorKind.土中用) { Name= "高耐力アンカー(プレート羽付)2000mm",  Flg直接指定= true, 標準耐力=50, Remarks= "" });
    Add(new Anchor(EanchorKind.土中用) { Name= "高耐力アンカー(溝型鋼羽付)1500mm",   Flg直接指定= true, 標準耐力=56, Remarks= "" });
    Add(new Anchor(EanchorKind.土中用) { Name= "高耐力アンカー(溝型鋼羽付)2000mm",   Flg直接指定= true, 標準耐力=80, Remarks= "" });
  }
  public void Save(BinaryWriter bw) {
    bw.Write(Count);
    foreach (var anchor in this) {
      anchor.Save(bw);
    }
  }
  /// <summary>
  /// Each record is read in full before Add, so a duplicate name is dropped without throwing the
  /// stream out of step. The kind passed to the constructor is replaced by the kind read from the
  /// stream.
  /// </summary>
  public void Load(BinaryReader br, int ver) {
    Clear();

    var num=  br.ReadInt32();
    for (var i= 0; i < num; i++) {
      var w= new Anchor(EanchorKind.岩盤用);  // ダミー
      w.Load(br, ver);
      Add(w);
    }
  }
  public void ExportBin(BinaryWriter bw) {
    bw.Write(Count);
    foreach (var anchor in this) {
      anchor.ExportBin(bw);
    }
  }
  public void ImportBin(BinaryReader br, int excver) {
    Clear();

    var num=  br.ReadInt32();
    for (var i= 0; i < num; i++) {
      var w= new Anchor(EanchorKind.岩盤用);  // ダミー
      w.ImportBin(br, excver);
      Add(w);
    }
  }
}
}
