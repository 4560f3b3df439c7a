/*
 * Combines EJudge results and formats them as colour-tagged text. Counter keeps the more severe of
 * two results, ranking Impossible over NoGood over Good over Unnecessary. Stone ranks Good over
 * NoGood over Impossible over Unnecessary. The If variants fold a new result into an accumulator
 * passed by ref, and CounterIntegrate folds a whole array with Counter.
 */
using Symerix;

namespace ElroRex
{

    /// <summary>
    /// 判定に関するメソッドです。
    /// </summary>
    public static class Judge
    {

        /// <summary>
        /// 判定に色をつけて返します。
        /// </summary>
        /// <param name="judge"></param>
        /// <returns></returns>
        public static string ToWord(EJudge judge)
        {
            // Any value not matched below keeps this red "???" text.
            string rc = "`{c(red)}???`{c(black)}";

            switch (judge)
            {
                case EJudge.Impossible: rc = "`{c(red)}未`{c(black)}"; break;
                case EJudge.NoGood: rc = "`{c(red)}OUT`{c(black)}"; break;
                case EJudge.Good: rc = "`{c(blue)}OK`{c(black)}"; break;
                case EJudge.Unnecessary: rc = "`{c(blue)}---`{c(black)}"; break;
            }

            return rc;
        }

        /// <summary>
        /// 判定を比較してより厳しい方の判定を返します。
        /// </summary>
        /// <param name="a">比較対象A</param>
        /// <param name="b">比較対象B</param>
        /// <returns>厳しい方の判定</returns>
        public static EJudge Counter(EJudge a, EJudge b)
        {
            // For example, Counter(Good, NoGood) gives NoGood and Counter(Unnecessary, Good) gives
            // Good; Unnecessary results only when neither side is any of the three checked values.
            if (a == EJudge.Impossible || b == EJudge.Impossible) { return EJudge.Impossible; }
            if (a == EJudge.NoGood || b == EJudge.NoGood) { return EJudge.NoGood; }
            if (a == EJudge.Good || b == EJudge.Good) { return EJudge.Good; }
            return EJudge.Unnecessary;
        }

        /// <summary>
        /// 判定を比較してより厳しい方の判定を返します。
        /// まだ判定していない場合に指定の判定を返します。
        /// </summary>
        /// <param name="now">判定済み判定が入ったアドレス</param>
        /// <param name="add">これから判定する内容</param>
        /// <returns></returns>
        public static bool CounterIf(ref EJudge now, EJudge add)
        {
            now = Counter(now, add);
            // Returns true once the accumulated result is Impossible, which no later Counter call
            // can change.
            return now == EJudge.Impossible;
        }

        /// <summary>
        /// 複数の判定を統合して返します。
        /// いずれかが未ならそれを返します。
        /// いずれかがNGならそれを返します。
        /// いずれかがOKならそれを返します。
        /// いずれでもなければ不要を返します。
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        public static EJudge CounterIntegrate(params EJudge[] prm)
        {
            // Seeds from the first element, so an empty array throws IndexOutOfRangeException; the
            // first element is then folded in again, which leaves the result unchanged.
            EJudge ret = prm[0];
            foreach (var item in prm)
            {
                ret = Counter(item, ret);
            }

            return ret;
        }

        /// <summary>
        /// 判定を比較して良い判定を返します。
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static EJudge Stone(EJudge a, EJudge b)
        {
            // Priority here is Good, then NoGood, then Impossible; for example, Stone(NoGood,
            // Impossible) gives NoGood.
            if (a == EJudge.Good || b == EJudge.Good) { return EJudge.Good; }
            if (a == EJudge.NoGood || b == EJudge.NoGood) { return EJudge.NoGood; }
            if (a == EJudge.Impossible || b == EJudge.Impossible) { return EJudge.Impossible; }
            return EJudge.Unnecessary;
        }

        /// <summary>
        /// 判定を比較してより良い方の判定を返します。
        /// まだ判定していない場合に今回の判定を返します。
        /// </summary>
        /// <param name="now">判定済み判定が入ったアドレス</param>
        /// <param name="add">これから判定する内容</param>
        /// <returns></returns>
        public static bool StoneIf(ref EJudge now, EJudge add)
        {
            now = Stone(now, add);
            // Returns true once the accumulated result is Good, which no later Stone call can
            // downgrade.
            return now == EJudge.Good;
        }

    }
}
