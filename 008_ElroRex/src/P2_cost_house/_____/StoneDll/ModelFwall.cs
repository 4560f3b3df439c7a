/*
 * Manages the parameters of a rock-fall fence on a retaining-wall foundation and aggregates its
 * pass/fail judgements from two child models: Fence (ModelFence) and Wall (ModelWall). Most
 * getters hand values straight through from Fence or Wall. Hs_d, h2_dd and h2_d form a chain in
 * which each depends on the previous one. Judgement, report output, save/load and cost estimation
 * all visit Fence before Wall. Clear must run before any member touches Fence or Wall, because
 * Clear is where both are created.
 */
using System;
using System.IO;
using Symerix;
using Symerix.Draw;
using ElroRex.Estimate;
using BraleLio;
using ElroRex.Model;

namespace ElroRex.CtFwall {

	/// <summary>
	/// 落石防護柵工(擁壁基礎 + 積雪検討)のパラメータを管理する
	/// </summary>
	public class ModelFwall : Counter, Ifence {

		public Counter ParentCounter {
			get { return this; }
		}

		public double GetB1() {
			return Wall.B1;
		}
		public void SetB1( double val ) {
			Wall.B1 = val;
		}

		public double Getσck() {
			return Wall.σck;
		}
		public void Setσck( double val ) {
			Wall.σck = val;
		}

		public double Geta() {
			return Fence.a;
		}

		/// <summary>
		/// Returns the smaller of the fence height Fence.h and Hs_d. If either one fails
		/// VmD.IsNull, it returns -1.71e+308 instead. For example, h = 2.0 and Hs_d = 1.5 gives
		/// 1.5.
		/// </summary>
		public double Geth1_d() {
			double h = Fence.h;
			if( VmD.IsNull( h ) ) {
				return -1.71e+308;
			}
			double d = this.Hs_d;
			if( VmD.IsNull( d ) ) {
				return -1.71e+308;
			}
			return h < d ? h : d;
		}

		public double GetPHS() {
			return Wall.PHS;
		}
		public double GetPVS() {
			return Wall.PVS;
		}

		public double GetAs() {
			return Fence.As;
		}
		public double GetZ() {
			return Fence.Z;
		}
		public double GetHs_d() {
			return Hs_d;
		}
		public double Geth2_d() {
			return this.h2_d;
		}
		public double Geth2_dd() {
			return this.h2_dd;
		}

		public double Getγs() {
			return Wall.γs;
		}
		public double GetT0() {
			return Fence.T0;
		}
		public double GetTb() {
			return Fence.Tb;
		}
		public EbaseForm Get基礎形状() {
			return EbaseForm.連続基礎;
		}


		/// <summary>
		/// Consistency holds only when memo equals Case.Memo and both Fence and Wall accept the
		/// same memo. The checks stop at the first mismatch.
		/// </summary>
		public override bool CheckConsistency( string memo ) {
			if( Case.Memo != memo ) return false;
			if( !Fence.CheckConsistency( memo ) ) return false;
			if( !Wall.CheckConsistency( memo ) ) return false;
			return true;
		}
		public override ECounterClass Class				{ get { return ECounterClass.防護工; } }
		public override ECounterType Type				{ get { return ECounterType.落石防護柵擁壁; } }
		public override string GetTypeName()			{ return "落石防護柵工(擁壁基礎)"; }
		public override string TypeNameShort			{ get { return "柵擁壁"; } }
		public override EBookout Bookout				{ get { return EBookout.MaxEnergy; } }

		public override ECalcbook IsCalcbookAble( int stoneId ) {
			if( !StoneIds.IsTaget( stoneId ) ) {
				return ECalcbook.不_岩塊未選択;
			}
			return ECalcbook.可_岩塊の計算書;
		}
		/// <summary>
		/// Checks the fence's absorbable-energy result first. If CounterIf reports true for it,
		/// that judgement is returned and the wall collision-stability result is never merged in.
		/// </summary>
		protected override EJudge GetJudgePartStone() {
			EJudge ret = EJudge.Unnecessary;
			if( Judge.CounterIf( ref ret, Fence.結果_吸収可能エネルギ ) )	return ret;
			Judge.CounterIf( ref ret, Wall.結果_落石衝突時の安定性() );
			return ret;
		}
		/// <summary>
		/// Walks the checks in a fixed order: fence cover bending and punching shear, then the wall
		/// checks for each situation, then the snow checks if they are enabled. The first CounterIf
		/// that returns true ends the walk with the judgement gathered so far.
		/// </summary>
		protected override EJudge JudgePartOtherStone {
			get {
				EJudge ret = EJudge.Unnecessary;
				if( Judge.CounterIf( ref ret, Fence.柵かぶり.結果_曲げモーメント ) ) return ret;
				if( Judge.CounterIf( ref ret, Fence.柵かぶり.結果_押抜せん断 ) ) return ret;
				// Casts i = 0..6 to Esituation, covering seven situations. For each one it checks
				// bearing q1, bearing q2, sliding and overturning. These are the same seven
				// situations laid out as columns 2..8 by the report's stability table.
				for( int i = 0; i < 7; i++ ) {
					if( Judge.CounterIf( ref ret, Wall.結果_支持q1( (Esituation)i ) ) ) return ret;
					if( Judge.CounterIf( ref ret, Wall.結果_支持q2( (Esituation)i ) ) ) return ret;
					if( Judge.CounterIf( ref ret, Wall.結果_滑動( (Esituation)i ) ) ) return ret;
					if( Judge.CounterIf( ref ret, Wall.結果_転倒( (Esituation)i ) ) ) return ret;
				}
				// The two snow groups are judged only when their flags are set, so turning a flag
				// off removes those results from the overall judgement.
				if( Fence.Flg積雪防護柵検討 ) {
					if( Judge.CounterIf( ref ret, Fence.結果_積雪時防護柵_支柱応力度 ) ) return ret;
					if( Judge.CounterIf( ref ret, Fence.結果_積雪時防護柵_上弦材 ) ) return ret;
					if( Judge.CounterIf( ref ret, Fence.結果_積雪時防護柵_ワイヤロープ張力 ) ) return ret;
				}
				if( Fence.Flg積雪柵かぶり検討 ) {
					if( Judge.CounterIf( ref ret, Fence.積雪柵かぶり.結果_曲げモーメント ) ) return ret;
					if( Judge.CounterIf( ref ret, Fence.積雪柵かぶり.結果_押抜せん断 ) ) return ret;
					return ret;
				}
				return ret;
			}
		}


		/// <summary>
		/// 計算書を作成する。
		/// </summary>
		/// <param name="path">出力する場所</param>
		/// <param name="bookOption">出力オプション</param>
		/// <param name="sc"></param>
		public override void CreateCalcbook( string path, UInt32 bookOption, StoneClass sc ) {
			// The using block disposes the Docx once generation finishes. When no target stone is
			// set, an empty stone number goes into the report.
			using( Docx docx = new Docx( path, WordBase.ElroRexSectionProp().Build() ) ) {
				WordFwall word = new WordFwall( docx, this );
				string stoneNo = TargetStone != null ? TargetStone.StoneNo : string.Empty;
				word.計算書生成( bookOption, Project.Site, this.GetTypeName() + " 設計計算書", stoneNo, Comment, Case.Memo, sc );
			}
		}

		/// <summary>
		/// SetTargetStone changes this model's current stone, so each 計算一覧 call reads the stone
		/// just set. Ids that Project.Stones no longer holds are skipped. After the loop, the last
		/// valid stone stays as the target.
		/// </summary>
		public override void 計算一覧出力( Docx docx, StoneClass sc ) {
			WordFwall word = new WordFwall( docx, this );
			word.計算一覧中表紙( Project.Site, this.GetTypeName(),  Comment );
			for( int i = 0; i < StoneIds.Length; ++i ) {
				int id = StoneIds[ i ];
				if( Project.Stones.GetById( id ) != null ) {
					SetTargetStone( id );
					word.NewPage();
					word.計算一覧( sc );
				}
			}
		}

		/// <summary>
		/// True only when the fence pattern is valid and equals EfencePattern.Count.
		/// </summary>
		public override bool CheckEstimateWarning {
			get {
				if( !Fence.GetIsValidFencePattern() ) return false;
				return Fence.FencePattern == EfencePattern.Count;
			}
		}

		public ModelFence Fence { get; set; }
		public ModelWall Wall { get; set; }

		/// <summary>
		/// Computes (H2 + Hs) - H1 from Wall and passes the result through PmFwall.Hs_d.Normalize.
		/// For example, H2 = 1.0, Hs = 2.0 and H1 = 1.5 give 1.5 before normalising. If any input
		/// fails VmD.IsNull, it returns -1.71e+308.
		/// </summary>
		public double Hs_d {
			get {
				double Hs = Wall.Hs;
				if( VmD.IsNull( Hs ) ) {
					return -1.71e+308;
				}
				double h1 = Wall.H1;
				if( VmD.IsNull( h1 ) ) {
					return -1.71e+308;
				}
				double h2 = Wall.H2;
				if( VmD.IsNull( h2 ) ) {
					return -1.71e+308;
				}
				double val = ( h2 + Hs ) - h1;
				return PmFwall.Hs_d.Normalize( val );
			}
		}

		/// <summary>
		/// Takes h2_dd and clamps it. Values of 0 or below become 0, and positive values under 0.5
		/// are raised to 0.5. For example, -0.2 gives 0, 0.3 gives 0.5 and 1.2 stays 1.2. An h2_dd
		/// that fails VmD.IsNull gives -1.71e+308.
		/// </summary>
		public double h2_d {
			get {
				double h2_d = this.h2_dd;
				if( VmD.IsNull( h2_d ) ) {
					return -1.71e+308;
				}
				if( h2_d <= 0 ) {
					return 0.0;
				}
				if( h2_d < 0.5 ) {
					h2_d = 0.5;
				}
				return h2_d;
			}
		}
		/// <summary>
		/// Subtracts the fence height Fence.h from Hs_d and normalises the result with
		/// PmFwall.h2_d. For example, Hs_d = 2.5 and h = 2.0 give 0.5. The report uses the sign of
		/// this value to decide whether the top-chord check is written.
		/// </summary>
		public double h2_dd {
			get {
				double hs_d = this.Hs_d;
				if( VmD.IsNull( hs_d ) ) {
					return -1.71e+308;
				}
				double h = Fence.h;
				if( VmD.IsNull( h ) ) {
					return -1.71e+308;
				}
				double val = hs_d - h;
				return PmFwall.h2_d.Normalize( val );
			}
		}

		public ModelFwall( int id, Case _case ) : base( id, _case ) {
			Clear();
		}
		/// <summary>
		/// Replaces Fence and Wall with fresh children whose parent is this object. The constructor
		/// calls this method, so both are non-null once construction finishes.
		/// </summary>
		public override void Clear() {
			base.Clear();
			Fence = new ModelFence( this );
			Wall = new ModelWall( this );
		}
		/// <summary>
		/// Folds the base hash, then Fence, then Wall into one value. A change in either child
		/// therefore changes the hash.
		/// </summary>
		public override int GetHashCode() {
			int hashCode = base.GetHashCode();
			hashCode = hashCode * -1521134295 + Fence.GetHashCode();
			hashCode = hashCode * -1521134295 + Wall.GetHashCode();
			return hashCode;
		}
		/// <summary>
		/// Clones the source's Fence and Wall with this object as their new parent, rather than
		/// sharing the source's instances.
		/// </summary>
		public void CopyFrom( ModelFwall fm ) {
			CopyBase( fm );
			Fence = fm.Fence.Clone( this );
			Wall = fm.Wall.Clone( this );
		}


#region セーブ ロード
		/// <summary>
		/// Writes base, then Fence, then Wall. Load reads in the same order, so the two must stay
		/// in step or the stream will be misread.
		/// </summary>
		public override void Save( BinaryWriter bw ) {
			base.Save( bw );
			Fence.Save( bw );
			Wall.Save( bw );
		}

		public override void Load( BinaryReader br, int ver ) {
			base.Load( br, ver );
			Fence.Load( br, ver );
			Wall.Load( br, ver );
		}
#endregion

//------------------------------------------------------------------------------------------------------
//		概算工事費
//------------------------------------------------------------------------------------------------------

		public override void CostCreate() {
			// Builds the automatic price list in this order: fence work, foundation work,
			// earthwork, then a subtotal row. Between PreCreate and PostCreate it then calls
			// CostUpdate so that quantities are filled in straight away.
			m_cost.PreCreate();
			PriceList list = m_cost.AutoList;
			Fence.CostCreate防護柵工( m_cost );
			Wall.CostCreate基礎工( m_cost );
			Wall.CostCreate土工( m_cost );
			PrRow row;
			row = new PrRow( EprRowKind.Subtotal );		list.Add( row );
			m_cost.PostCreate();
			CostUpdate();
		}
		public override void CostUpdate() {
			PriceList list = m_cost.AutoList;
			// cnt is passed by reference through the fence, foundation and earthwork updates in
			// the same order the rows were created. Only after that does m_cost.Update apply the
			// project's 暦日換算率.
			int cnt = 0;
			Fence.CostUpdate防護柵工( m_cost, ref cnt );
			Wall.CostUpdate基礎工( m_cost, ref cnt );
			Wall.CostUpdate土工( m_cost, ref cnt );
			m_cost.Update( Project.Setting.暦日換算率 );
		}
	}
}
