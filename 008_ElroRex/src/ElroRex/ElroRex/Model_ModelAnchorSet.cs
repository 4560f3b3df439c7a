/*
 * Holds up to six anchor models, a rock (岩盤用) and a soil (土中用) anchor for each of the 吊, 横 and 縦
 * directions, together with a load type per slot and the settings shared by the checks. Which
 * slots exist is decided by Pattern alone: Clear builds them, and the constructor and Load both
 * run it, so the slots follow the pattern. The judgement methods walk slots 0 to 5 through the
 * integer indexer and fold each slot's result with Judge.Counter. Save and Load write and read the
 * pattern, that pattern's anchors in a fixed order, the six load types, the flag, the calculation
 * method and the two coefficients, so the two methods must stay in step.
 */
using ElroRex.Parts;
using System;
using System.IO;

namespace ElroRex
{
	public class ModelAnchorSet : ICloneable
	{
		/// <summary>
		/// Slot count and length of LoadType; the judgement loops also hard-code 6.
		/// </summary>
		public const int ANCHOR_NUMBER = 6;

		private Project m_project;

		/// <summary>
		/// Slots 0 to 5 of the indexer, in the order SR, SS, HR, HS, VR, VS; a slot is null when
		/// the pattern does not include it.
		/// </summary>
		private ModelAnchor m_anchorSR;
		private ModelAnchor m_anchorSS;
		private ModelAnchor m_anchorHR;
		private ModelAnchor m_anchorHS;
		private ModelAnchor m_anchorVR;
		private ModelAnchor m_anchorVS;

		/// <summary>
		/// 吊・横・縦に対して、
		///    右:岩盤中、左:土中
		///    荷重の向き　上:破断　　下:引き抜き
		/// </summary>
		public EloadType[] LoadType;

		//構造骨子記述書2-7-23
		private double m_許容応力割増係数;

		/// <summary>
		/// The 岩部低減係数 property normalizes on set, but a write to this public field stores the value
		/// unchanged.
		/// </summary>
		public double m_岩部低減係数;

		//引抜検討行う
		public bool Flg引抜検討行う { get; set; }

		//引抜力の算出 指定
		public EanchorCalcTv Enum引抜力算出方法 { get; set; }

		/// <summary>
		/// Folds the six detail values into three areas, dropping the rock/soil distinction; a
		/// value outside the six throws.
		/// </summary>
		public static EanchorArea AnchorDetailToArea(EanchorAreaDetail detail)
		{
			switch (detail)
			{
				case EanchorAreaDetail.吊岩盤:
					return EanchorArea.吊;
				case EanchorAreaDetail.吊土中:
					return EanchorArea.吊;
				case EanchorAreaDetail.横岩盤:
					return EanchorArea.横;
				case EanchorAreaDetail.横土中:
					return EanchorArea.横;
				case EanchorAreaDetail.縦岩盤:
					return EanchorArea.縦;
				case EanchorAreaDetail.縦土中:
					return EanchorArea.縦;
				default:
					throw new Exception("AnchorBoltAry.AnchorDetailToArea:未知のEanchorAreaDetail");
			}
		}
		/// <summary>
		/// Maps each area back to its rock variant; an unlisted area falls to the default.
		/// </summary>
		public static EanchorAreaDetail AnchorAreaToDetail(EanchorArea area)
		{
			switch (area)
			{
				case EanchorArea.吊:
					return EanchorAreaDetail.吊岩盤;
				case EanchorArea.横:
					return EanchorAreaDetail.横岩盤;
				case EanchorArea.縦:
					return EanchorAreaDetail.縦岩盤;
				default:
					return EanchorAreaDetail.吊岩盤;//すなわち0
			}
		}
		public Project Project
		{
			get { return m_project; } 
		}

		public double 許容応力割増係数
		{
			get { return m_許容応力割増係数; }
			// The stored value is whatever PmAnchorBolt's Normalize returns, so reads may differ
			// from what was assigned.
			set { m_許容応力割増係数 = PmAnchorBolt.許容応力割増係数.Normalize(value); }
		}
		public double 岩部低減係数
		{
			get { return m_岩部低減係数; }
			set { m_岩部低減係数 = PmAnchorBolt.岩部低減係数.Normalize(value); }
		}

		/// <summary>
		/// Starts from Unnecessary and folds in prj's 結果_アンカ破断 for each non-null slot, using the
		/// slot number cast to EanchorAreaDetail; for pattern 横 only slots 2 and 3 take part, and
		/// with no slots the result stays Unnecessary.
		/// </summary>
		public EJudge 結果_破断検討(ElroRex.Model.IanchorBolt prj)
		{
			EJudge ret = EJudge.Unnecessary;
			for (int i = 0; i < 6; ++i)
			{
				if (this[i] != null)
					ret = Judge.Counter(ret, prj.結果_アンカ破断((EanchorAreaDetail)i));
			}
			return ret;
		}

		public EJudge 結果_引抜検討(ElroRex.Model.IanchorBolt prj)
		{
			// When the flag is off, no slot is examined at all.
			if (Flg引抜検討行う == false) return EJudge.Unnecessary;

			EJudge ret = EJudge.Unnecessary;
			for (int i = 0; i < 6; ++i)
			{
				// Soil slots reach continue and skip the check; rock slots reach break, which
				// leaves only the switch and falls through to the check below.
				switch ((EanchorAreaDetail)i)
				{
					case EanchorAreaDetail.吊岩盤:
						break;
					case EanchorAreaDetail.吊土中:
						continue;
					case EanchorAreaDetail.横岩盤:
						break;
					case EanchorAreaDetail.横土中:
						continue;
					case EanchorAreaDetail.縦岩盤:
						break;
					case EanchorAreaDetail.縦土中:
						continue;

				}
				if (this[i] != null)
				{
					// The acting force comes from prj for this slot and is judged by the slot's
					// own anchor.
					double p = prj.作用力((EanchorAreaDetail)i);
					ret = Judge.Counter(ret, this[i].結果_引抜検討(p));
				}
			}
			return ret;
		}

		public EanchorPattern Pattern { get; private set; } =　EanchorPattern.吊横縦;		//20220324現在不明。未知数

		public ModelAnchorSet(Project prj, EanchorPattern pattern)
		{
			//親プロジェクトを保存
			m_project = prj;
			//組み合わせパターン
			Pattern = pattern;
			// Pattern must be assigned before this call because Clear reads it to choose the
			// slots.
			Clear();
		}

		/// <summary>
		/// All slots are dropped and rebuilt as new anchors, so any anchor data held before is
		/// lost; the settings below are reset too.
		/// </summary>
		public void Clear()
		{
			//引数の順がそのまま向きに影響す
			m_anchorSR = null;
			m_anchorSS = null;
			m_anchorHR = null;
			m_anchorHS = null;
			m_anchorVR = null;
			m_anchorVS = null;

			//各検討方向への有無を組み合わせによって定義
			switch (Pattern)
			{
				case EanchorPattern.吊横:	//デフォルト
					m_anchorSR = new ModelAnchor(this, EanchorKind.岩盤用);
					m_anchorSS = new ModelAnchor(this, EanchorKind.土中用);
					m_anchorHR = new ModelAnchor(this, EanchorKind.岩盤用);
					m_anchorHS = new ModelAnchor(this, EanchorKind.土中用);
					break;
				case EanchorPattern.縦横:	//地中連壁の時など
					m_anchorHR = new ModelAnchor(this, EanchorKind.岩盤用);
					m_anchorHS = new ModelAnchor(this, EanchorKind.土中用);
					m_anchorVR = new ModelAnchor(this, EanchorKind.岩盤用);
					m_anchorVS = new ModelAnchor(this, EanchorKind.土中用);
					break;
				case EanchorPattern.吊横縦:	//オモテ０トビ検討で使う。式の意味は不明
					m_anchorSR = new ModelAnchor(this, EanchorKind.岩盤用);
					m_anchorSS = new ModelAnchor(this, EanchorKind.土中用);
					m_anchorHR = new ModelAnchor(this, EanchorKind.岩盤用);
					m_anchorHS = new ModelAnchor(this, EanchorKind.土中用);
					m_anchorVR = new ModelAnchor(this, EanchorKind.岩盤用);
					m_anchorVS = new ModelAnchor(this, EanchorKind.土中用);
					break;
				case EanchorPattern.横:
					m_anchorHR = new ModelAnchor(this, EanchorKind.岩盤用);
					m_anchorHS = new ModelAnchor(this, EanchorKind.土中用);
					break;
			}

			// A new array is allocated and all six entries start as Breaking, whatever the
			// pattern.
			LoadType = new EloadType[6];
			for (int i = 0; i < ANCHOR_NUMBER; ++i)
			{
				LoadType[i] = EloadType.Breaking;
			}

			//初期化
			Flg引抜検討行う = PmAnchorBolt.Flg引抜検討行う.Initial;
			Enum引抜力算出方法 = PmAnchorBolt.Enum引抜力算出方法.Initial;
			許容応力割増係数 = PmAnchorBolt.許容応力割増係数.Initial;
			岩部低減係数 = PmAnchorBolt.岩部低減係数.Initial;
		}

		//-------コピー------------
		public object Clone()
		{
			//まず、コンストラクタでアンカーを適切に構築し（m_anchor系のnewをしているのは、ここでコンストラクタを呼び出している部分だけな筈である）
			ModelAnchorSet ret = new ModelAnchorSet(m_project, Pattern);

			//		引数の順がそのまま向きに影響す
			ret.m_anchorSR = null;
			ret.m_anchorSS = null;
			ret.m_anchorHR = null;
			ret.m_anchorHS = null;
			ret.m_anchorVR = null;
			ret.m_anchorVS = null;

			// The anchors the constructor created are replaced by clones of this set's anchors,
			// with ret passed as parent so each copy belongs to the new set.
			switch (Pattern)
			{
				case EanchorPattern.吊横:
					ret.m_anchorSR = m_anchorSR.Clone(ret);
					ret.m_anchorSS = m_anchorSS.Clone(ret);
					ret.m_anchorHR = m_anchorHR.Clone(ret);
					ret.m_anchorHS = m_anchorHS.Clone(ret);
					break;
				case EanchorPattern.縦横:
					ret.m_anchorHR = m_anchorHR.Clone(ret);
					ret.m_anchorHS = m_anchorHS.Clone(ret);
					ret.m_anchorVR = m_anchorVR.Clone(ret);
					ret.m_anchorVS = m_anchorVS.Clone(ret);
					break;
				case EanchorPattern.吊横縦:
					ret.m_anchorSR = m_anchorSR.Clone(ret);
					ret.m_anchorSS = m_anchorSS.Clone(ret);
					ret.m_anchorHR = m_anchorHR.Clone(ret);
					ret.m_anchorHS = m_anchorHS.Clone(ret);
					ret.m_anchorVR = m_anchorVR.Clone(ret);
					ret.m_anchorVS = m_anchorVS.Clone(ret);
					break;
				case EanchorPattern.横:
					ret.m_anchorHR = m_anchorHR.Clone(ret);
					ret.m_anchorHS = m_anchorHS.Clone(ret);
					break;
			}

			// Values are copied into ret's own array, which Clear allocated, so the two sets do
			// not share LoadType.
			for (int i = 0; i < ANCHOR_NUMBER; ++i)
			{
				ret.LoadType[i] = this.LoadType[i];
			}

			//アンカーの構築完了後、膨大な引数を持つコンストラクタを使わなかった部分のアンカー以外の要素について初期化する。
			ret.Flg引抜検討行う = Flg引抜検討行う;
			ret.Enum引抜力算出方法 = Enum引抜力算出方法;
			// Assigned through the properties, so the copied coefficients pass through Normalize
			// again.
			ret.許容応力割増係数 = 許容応力割増係数;
			ret.岩部低減係数 = 岩部低減係数;

			return ret;
		}

		public override int GetHashCode()
		{
			// Each step hashes a tuple of the running value and the next member, so the order of
			// members changes the result; anchors contribute through their own GetHashCode, and
			// only the pattern's slots are included.
			int ret = -272294585;

			//引数の順がそのまま向きに影響す
			switch (Pattern)
			{
				case EanchorPattern.吊横:
					ret = (ret, m_anchorSR).GetHashCode();
					ret = (ret, m_anchorSS).GetHashCode();
					ret = (ret, m_anchorHR).GetHashCode();
					ret = (ret, m_anchorHS).GetHashCode();
					break;
				case EanchorPattern.縦横:
					ret = (ret, m_anchorHR).GetHashCode();
					ret = (ret, m_anchorHS).GetHashCode();
					ret = (ret, m_anchorVR).GetHashCode();
					ret = (ret, m_anchorVS).GetHashCode();
					break;
				case EanchorPattern.吊横縦:
					ret = (ret, m_anchorSR).GetHashCode();
					ret = (ret, m_anchorSS).GetHashCode();
					ret = (ret, m_anchorHR).GetHashCode();
					ret = (ret, m_anchorHS).GetHashCode();
					ret = (ret, m_anchorVR).GetHashCode();
					ret = (ret, m_anchorVS).GetHashCode();
					break;
				case EanchorPattern.横:
					ret = (ret, m_anchorHR).GetHashCode();
					ret = (ret, m_anchorHS).GetHashCode();
					break;
			}

			for (int i = 0; i < ANCHOR_NUMBER; ++i)
			{
				ret = (ret, LoadType[i]).GetHashCode();
			}
			ret = (ret, Flg引抜検討行う).GetHashCode();
			ret = (ret, Enum引抜力算出方法).GetHashCode();
			ret = (ret, 許容応力割増係数).GetHashCode();
			ret = (ret, 岩部低減係数).GetHashCode();

			return ret;
		}

		//-------アクセサ（直列アクセス）------------
		public ModelAnchor this[int used]
		{
			// Index 0 is SR, 1 SS, 2 HR, 3 HS, 4 VR, 5 VS; an index outside 0 to 5 throws, and an
			// absent slot returns null.
			get
			{
				switch (used)
				{
					case 0:
						return m_anchorSR;
					case 1:
						return m_anchorSS;
					case 2:
						return m_anchorHR;
					case 3:
						return m_anchorHS;
					case 4:
						return m_anchorVR;
					case 5:
						return m_anchorVS;
					default:
						throw new Exception("AnchorBoltAry.this[]:未知のアンカー部位");
				}
			}
		}
		public ModelAnchor this[EanchorAreaDetail used]
		{
			get
			{
				// Uses the enum's integer value as the slot index, so the detail order must match
				// the slot order.
				return this[(int)used];
			}
		}

		/// <summary>
		/// Number of slots the pattern builds; for example, 吊横 builds SR, SS, HR and HS, giving 4.
		/// </summary>
		public int CountAnchorInfo
		{
			get
			{
				switch (Pattern)
				{
					case EanchorPattern.吊横:
						return 4;
					case EanchorPattern.縦横:
						return 4;
					case EanchorPattern.吊横縦:
						return 6;
					case EanchorPattern.横:
						return 2;
					default:
						throw new Exception("AnchorBoltAry.CountAnchor:未知の組み合わせパターン");
				}
			}
		}

		/// <summary>
		/// The answer comes from Pattern only, not from checking the slots for null; 横 is true for
		/// all four patterns, and any unlisted case returns false.
		/// </summary>
		public bool IsExist(EanchorArea area)
		{
			//ひとつでもアンカーが定義されているか
			switch (area)
			{
				case EanchorArea.吊:
					switch (Pattern)
					{
						case EanchorPattern.吊横:
							return true;
						case EanchorPattern.縦横:
							return false;
						case EanchorPattern.吊横縦:
							return true;
						case EanchorPattern.横:
							return false;
					}
					break;
				case EanchorArea.横:
					switch (Pattern)
					{
						case EanchorPattern.吊横:
							return true;
						case EanchorPattern.縦横:
							return true;
						case EanchorPattern.吊横縦:
							return true;
						case EanchorPattern.横:
							return true;
					}
					break;
				case EanchorArea.縦:
					switch (Pattern)
					{
						case EanchorPattern.吊横:
							return false;
						case EanchorPattern.縦横:
							return true;
						case EanchorPattern.吊横縦:
							return true;
						case EanchorPattern.横:
							return false;
					}
					break;
			}
			return false;
		}

		public bool IsUseSf(EanchorArea area)
		{
			// An area the pattern lacks never uses Sf, whatever its load types.
			if (IsExist(area) == false) return false;

			//引抜力が選択されている場合はSf検討を行わない
			switch (area)
			{
				case EanchorArea.吊:
					// Either slot of the area set to Breaking is enough; for example, LoadType[2]
					// not Breaking with LoadType[3] Breaking makes 横 return true.
					return LoadType[0] == EloadType.Breaking || LoadType[1] == EloadType.Breaking;
				case EanchorArea.横:
					return LoadType[2] == EloadType.Breaking || LoadType[3] == EloadType.Breaking;
				case EanchorArea.縦:
					return LoadType[4] == EloadType.Breaking || LoadType[5] == EloadType.Breaking;
				default:
					throw new Exception("ModelAnchorSet.IsUseSf");
			}
		}

		public void Save(BinaryWriter bw)
		{
			// The pattern is written first so Load can rebuild matching slots before it reads any
			// anchor data.
			bw.Write((int)this.Pattern);
			switch (Pattern)
			{
				case EanchorPattern.吊横:
					m_anchorSR.Save(bw);
					m_anchorSS.Save(bw);
					m_anchorHR.Save(bw);
					m_anchorHS.Save(bw);
					m_anchorVR = null;
					m_anchorVS = null;
					break;
				case EanchorPattern.縦横:
					m_anchorSR = null;
					m_anchorSS = null;
					m_anchorHR.Save(bw);
					m_anchorHS.Save(bw);
					m_anchorVR.Save(bw);
					m_anchorVS.Save(bw);
					break;
				case EanchorPattern.吊横縦:
					m_anchorSR.Save(bw);
					m_anchorSS.Save(bw);
					m_anchorHR.Save(bw);
					m_anchorHS.Save(bw);
					m_anchorVR.Save(bw);
					m_anchorVS.Save(bw);
					break;
				case EanchorPattern.横:
					m_anchorHR.Save(bw);
					m_anchorHS.Save(bw);
					break;
			}

			//引抜力を入力する箇所
			for (int i = 0; i < ANCHOR_NUMBER; ++i)
			{
				// All six load types are written, including those of slots the pattern lacks.
				bw.Write((int)this.LoadType[i]);
			}

			bw.Write(this.Flg引抜検討行う);
			bw.Write((int)this.Enum引抜力算出方法);

			// Written as doubles; Load reads them back in this same order.
			bw.Write(this.許容応力割増係数);
			bw.Write(岩部低減係数);
		}

		public void Load(BinaryReader br, int ver)
		{
			// Clear then builds empty anchors for this pattern, and each one reads its data in the
			// same order Save wrote them.
			Pattern = (EanchorPattern)br.ReadInt32();

			// Clear also resets the settings, but the reads at the end overwrite them.
			Clear();

			switch (this.Pattern)
			{
				case EanchorPattern.吊横:
					m_anchorSR.Load(br, ver);
					m_anchorSS.Load(br, ver);
					m_anchorHR.Load(br, ver);
					m_anchorHS.Load(br, ver);
					m_anchorVR = null;
					m_anchorVS = null;
					break;
				case EanchorPattern.縦横:
					m_anchorSR = null;
					m_anchorSS = null;
					m_anchorHR.Load(br, ver);
					m_anchorHS.Load(br, ver);
					m_anchorVR.Load(br, ver);
					m_anchorVS.Load(br, ver);
					break;
				case EanchorPattern.吊横縦:
					m_anchorSR.Load(br, ver);
					m_anchorSS.Load(br, ver);
					m_anchorHR.Load(br, ver);
					m_anchorHS.Load(br, ver);
					m_anchorVR.Load(br, ver);
					m_anchorVS.Load(br, ver);
					break;
				case EanchorPattern.横:
					m_anchorHR.Load(br, ver);
					m_anchorHS.Load(br, ver);
					break;
			}

			for (int i = 0; i < ANCHOR_NUMBER; ++i)
			{
				// ver is passed only to the anchors; the values read here have a fixed layout.
				LoadType[i] = (EloadType)br.ReadInt32();
			}

			// Must mirror Save: a bool, an int, then two doubles; the coefficients pass through
			// their setters' Normalize.
			Flg引抜検討行う = br.ReadBoolean();
			Enum引抜力算出方法 = (EanchorCalcTv)br.ReadInt32();
			許容応力割増係数 = br.ReadDouble();
			岩部低減係数 = br.ReadDouble();
		}
	}
}
