/*
 * Splits a count among groups: ByWeight shares scou out in proportion to weights, and RandomIndex
 * deals the indices 0 to total-1 at random, without repeats, into groups of given sizes. Both are
 * static and share no state, and the int array that ByWeight returns can be passed to RandomIndex
 * as its group sizes.
 */
using System.Collections.Generic;

namespace Symerix.Number
{
public class Allocator
{
    public static int[] ByWeight(int scou, params double[] weights)
    {
        int grp = weights.Length;
        // Fewer items than groups returns null, because every group gets at least one item.
        if (scou < grp) return null;

        double totalw = 0.0;
        foreach (double w in weights) totalw += w;

        double perw = scou / totalw;
        int[] result = new int[grp];

        int totala = 0;
        int maxc = 0;
        int maxi = 0;
        for (int i = 0; i < grp; i++) {
            int c = (int)(weights[i] * perw);
            result[i] = (c < 1) ? 1 : c;                        // 0個にはしない
            totala += result[i];
            // The remainder left by truncation goes to the first largest group, and so does any
            // excess from the minimum-one rule. For example, 10 over weights (1,1,1) gives 3,3,3
            // and then 4,3,3. 5 over weights (0,10) gives 1,5 and then 1,4.
            if (maxc < result[i]) { maxi = i; maxc = result[i]; }
        }

        // 配分の調整
        result[maxi] += scou - totala;

        return result;
    }

    public static int[][] RandomIndex(params int[] grpcou)
    {
        int totalc = 0;
        foreach (int c in grpcou) totalc += c;

        // 選択リストの作成
        List<int> list = new List<int>();
        for (int i = 0; i < totalc; i++) list.Add(i);

        // 乱数を作る
        System.Random rnd = new System.Random();

        // グループに分ける
        int[][] result = new int[grpcou.Length][];
        for (int i = 0; i < grpcou.Length; i++) {
            result[i] = new int[grpcou[i]];
            for (int j = 0; j < grpcou[i]; j++) {
                // Each draw removes the chosen index, so the groups together hold every index from
                // 0 to the sum of grpcou minus 1 exactly once.
                int p = rnd.Next(list.Count);
                result[i][j] = list[p];
                list.RemoveAt(p);
            }
        }

        return result;
    }

}
}
