/*
 * Models the counter type for rock blocks that need no countermeasure. It has no calculation book
 * and no child models. Its judgement is fixed: Good for its own stones and Unnecessary for the
 * rest. Save and load defer entirely to the base class.
 */
using System.IO;
using Symerix;

namespace ElroRex.CtIgnore {
	public class ModelIgnore : Counter {

		public override bool CheckConsistency(string memo) {
			if( Case.Memo != memo ) {
				return false;
			}
			return true;
		}
		public override ECounterClass Class				{ get { return ECounterClass.その他; } }
		public override ECounterType Type				{ get { return ECounterType.無視; } }
		public override string GetTypeName()			{ return "対策不要"; }
		public override string TypeNameShort			{ get { return "不要"; }}
		public override ECalcbook IsCalcbookAble(int stoneId) {
			return ECalcbook.不_計算書がない工法;
		}

		/// <summary>
		/// The result is constant and does not depend on the stone or any input.
		/// </summary>
		protected override EJudge GetJudgePartStone()		{ return EJudge.Good; }
		protected override EJudge JudgePartOtherStone		{ get { return EJudge.Unnecessary; } }

#region コンストラクタ・他

		public ModelIgnore( int id, Case _case ) : base( id, _case ) {
			Clear();
		}
		/// <summary>
		/// Resets the base state and then sets the default comment, so a freshly constructed object
		/// always has that text.
		/// </summary>
		public override void Clear() {
			base.Clear();
			Comment = "対策が不要な岩塊を含めます";
		}
		public override int GetHashCode() {
			return base.GetHashCode();
		}
		public void CopyFrom( ModelIgnore fm ) {
			CopyBase( fm );
		}
		/// <summary>
		/// Refreshes the stone ids from the project and empties StoneEnergys. The flgErace argument
		/// is not used here.
		/// </summary>
		public override void StoneUpdate( bool flgErace = false ) {
			StoneIds.StoneUpdate( Project.Stones );
			this.StoneEnergys.Clear();
		}
#endregion

#region セーブ ロード

		public override void Save( System.IO.BinaryWriter bw ) {
			base.Save( bw );
		}
		public override void Load( System.IO.BinaryReader br, int ver ) {
			base.Load( br, ver );
		}
#endregion

	}
}
