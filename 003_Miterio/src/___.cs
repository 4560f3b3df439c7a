/*
 * Builds a rockfall countermeasure selection flowchart and the drawing resources to render it.
 * Each CreateResourceInfoFor method starts from the shared colour and pen setup in
 * CreateResourceInfoSub, then appends three fonts tuned for SVG, GDI+ or Win2D output. CreateChart
 * lays out boxes, links and labels on a Miterio.Chart.Document with a moving cursor. Every call
 * therefore depends on the cursor and size settings left by earlier calls. Boxes must exist before
 * later calls read their ports to place judges, links and labels. Sizes and offsets are multiples
 * of the unit passed in, so the chart scales with it.
 */
using Miterio.Chart;
using Miterio.Draw;
using Miterio.Zu;

// #525 落石対策工選定図（代表抜粋）
namespace Miterio
{
    public static class 落石対策工選定図
    {
        public static ResourceInfo CreateResourceInfoForSVG()
        {
            // The per-target methods differ only in the fonts they append: the same family in 16,
            // 14 and 12 unit boxes, with a position offset per output. CreateResourceInfoSub
            // clears Fonts, so these entries land at indexes 0, 1 and 2.
            var r = CreateResourceInfoSub();
            r.Fonts.Add(new FontInfo("游ゴシック", 14, new Size2F(16, 16), new Pos2F(1 - 0, 13 - 0)));
            r.Fonts.Add(new FontInfo("游ゴシック", 12, new Size2F(14, 14), new Pos2F(1 - 0, 11 - 0)));
            r.Fonts.Add(new FontInfo("游ゴシック", 11, new Size2F(12, 12), new Pos2F(0 - 0, 10 - 0)));
            return r;
        }

        public static ResourceInfo CreateResourceInfoForGDIP()
        {
            var r = CreateResourceInfoSub();
            // GDI+ uses smaller point sizes (10.5, 9 and 8) in the same boxes and one shared (-1,
            // 0) offset.
            r.Fonts.Add(new FontInfo("游ゴシック", 10.5F, new Size2F(16, 16), new Pos2F(-1, 0)));
            r.Fonts.Add(new FontInfo("游ゴシック", 9.0F, new Size2F(14, 14), new Pos2F(-1, 0)));
            r.Fonts.Add(new FontInfo("游ゴシック", 8.0F, new Size2F(12, 12), new Pos2F(-1, 0)));
            return r;
        }

        public static ResourceInfo CreateResourceInfoForWin2D()
        {
            var r = CreateResourceInfoSub();
            // Win2D keeps the SVG point sizes but shifts every font by (0, -5) instead of using
            // per-size offsets.
            r.Fonts.Add(new FontInfo("游ゴシック", 14, new Size2F(16, 16), new Pos2F(0, -5)));
            r.Fonts.Add(new FontInfo("游ゴシック", 12, new Size2F(14, 14), new Pos2F(0, -5)));
            r.Fonts.Add(new FontInfo("游ゴシック", 11, new Size2F(12, 12), new Pos2F(0, -5)));
            return r;
        }

        /// <summary>
        /// Builds the colour, brush and pen tables shared by every target, with an 18 × 18 unit
        /// size and an empty font list for the caller to fill.
        /// </summary>
        public static ResourceInfo CreateResourceInfoSub()
        {
            var r = new ResourceInfo();
            r.UnitSize.Set(18, 18);

            // 0:黒 1:赤 2:白
            r.Colors.Clear();
            // Colours are appended in order, so list position is the index; entries 3 to 6 follow
            // the three named in the comment above, and repeated colours still get separate
            // indexes.
            r.Colors.Add(new ColorInfo(0.0F, 0.0F, 0.0F));
            r.Colors.Add(new ColorInfo(1.0F, 0.0F, 0.0F));
            r.Colors.Add(new ColorInfo(1.0F, 1.0F, 1.0F));
            r.Colors.Add(new ColorInfo(1.0F, 1.0F, 0.5F));
            r.Colors.Add(new ColorInfo(0.0F, 0.0F, 0.0F));
            r.Colors.Add(new ColorInfo(0.0F, 0.0F, 0.0F));
            r.Colors.Add(new ColorInfo(1.0F, 1.0F, 1.0F));
            // Runs after the last colour is added, so the brush setup sees the complete colour
            // list.
            r.Brushes.SetByColors(r.Colors);

            // 0:黒 1:赤
            r.Pens.Clear();
            r.Pens.Add(new PenInfo(0, 1, EdashStyle.Solid, ElineCap.Square, ElineJoin.Bevel));
            r.Pens.Add(new PenInfo(1, 2, EdashStyle.Solid, ElineCap.Round, ElineJoin.Round));
            r.Fonts.Clear();

            return r;
        }

        public static Miterio.Chart.Document CreateChart(Size2F unit)
        {
            // With an 18 × 18 unit the pitch is 450, so the main column starts at x 450, y 9.
            var doc = new Miterio.Chart.Document(860, 884);
            doc.Dcap = 8;
            var pitch = unit.Width * 25;
            var height = unit.Height / 2;
            // For an 18 unit these give gaps of 9 × 6, process boxes of 108 × 18, vertical process
            // boxes of 18 × 234, judges of 162 × 63 and link leads of 9.
            doc.SizeSpace.Set(unit.Width / 2, unit.Height / 3);
            doc.SizeProcess.Set(unit.Width * 6, unit.Height);
            doc.SizeProcessV.Set(unit.Width, unit.Height * 13);
            doc.SizeJudge.Set(unit.Width * 9, unit.Height * 3.5);
            doc.Pathmake.LeadLength = unit.Width / 2;
            doc.Cursor.SetXY(pitch, height);
            Miterio.Chart.FlowTerminal start = doc.AddFlowTerminal("ＳＴＡＲＴ");
            doc.Space();

            Miterio.Chart.FlowProcess slope = doc.AddFlowProcess("斜面調査");
            // Paired with the Pop before 落石防護工, so the right-hand protection branch is built from
            // the state saved after 斜面調査 rather than from where the left column ends.
            doc.Push();

            // Moves 20 units left for the prevention box, then 13 units back, so the
            // countermeasure list sits 7 units left of the main column; for an 18 unit that is
            // -360 then +234.
            doc.MoveX(-unit.Width * 20);
            Miterio.Chart.FlowProcess prev = doc.AddFlowProcess("落石予防工");
            doc.MoveX(unit.Width * 13);
            // Countermeasure boxes are 12 units wide with a quarter-unit gap. These settings stay
            // in force until they are restored just before 工種の決定.
            doc.SizeProcess.Width = unit.Width * 12;
            doc.SizeSpace.Height = unit.Height / 4;

            doc.Space(4);
            Miterio.Chart.FlowProcess weave = doc.AddFlowProcess("覆式落石防護網工");
            Miterio.Chart.FlowProcess rope_fuse = doc.AddFlowProcess("ロープ伏せ工");
            doc.Space(2);
            Miterio.Chart.FlowProcess rope = doc.AddFlowProcess("ワイヤロープ掛工");
            Miterio.Chart.FlowProcess glound_anchor = doc.AddFlowProcess("グラウンドアンカー工");
            Miterio.Chart.FlowProcess lock_bolt = doc.AddFlowProcess("ロックボルト工");
            Miterio.Chart.FlowProcess root_fuse = doc.AddFlowProcess("根固め工");
            Miterio.Chart.FlowProcess remove = doc.AddFlowProcess("除去工");
            Miterio.Chart.FlowProcess bond = doc.AddFlowProcess("接着工");
            // The Space counts open room between groups. The judges added later take their Y from
            // these boxes' ports, so changing a count moves the matching judge along with its
            // group.
            doc.Space(9);
            Miterio.Chart.FlowProcess cut = doc.AddFlowProcess("切土工");

            doc.Space(10);
            Miterio.Chart.FlowProcess drain = doc.AddFlowProcess("排水工");
            Miterio.Chart.FlowProcess fence = doc.AddFlowProcess("編柵工");
            Miterio.Chart.FlowProcess spray = doc.AddFlowProcess("吹付工");
            Miterio.Chart.FlowProcess concrete = doc.AddFlowProcess("コンクリート張工");
            Miterio.Chart.FlowProcess frame = doc.AddFlowProcess("のり枠工");
            Miterio.Chart.FlowProcess plant = doc.AddFlowProcess("植生工");
            Miterio.Chart.FlowProcess wall = doc.AddFlowProcess("擁壁工");

            doc.Space(4);
            Miterio.Chart.FlowProcess spray_ground_anchor = doc.AddFlowProcess("吹付工＋地山補強土工");
            Miterio.Chart.FlowProcess concrete_ground_anchor = doc.AddFlowProcess("コンクリート張工＋地山補強土工");
            Miterio.Chart.FlowProcess wall_2 = doc.AddFlowProcess("擁壁工");
            Miterio.Chart.FlowProcess frame_ground_anchor = doc.AddFlowProcess("のり枠工+グラウンドアンカー工");
            Miterio.Chart.FlowProcess frame_ground_anchor2 = doc.AddFlowProcess("のり枠工+地山補強土工");
            Miterio.Chart.FlowProcess wall_ground_anchor = doc.AddFlowProcess("擁壁工+グラウンドアンカー工");
            doc.Space(6);
            // Judges are added after all boxes because each takes its Y from a box port. judge1
            // sits at prev's x, 1.12 units above the left port of 覆式落石防護網工 (20.16 for an 18 unit).
            // judge2 to judge5 line up with the left ports of ロックボルト工, 切土工, コンクリート張工 and the
            // second 擁壁工, some with small offsets.
            doc.Cursor.SetXY(prev.Pos.X, (weave.PosPort(Miterio.Chart.Eport.LL).Y - unit.Height * 1.12));
            Miterio.Chart.FlowJudge judge1 = doc.AddFlowJudge("複数の落石を\n同時に抑止");
            Miterio.Chart.FlowJudge judge2 = doc.AddFlowJudge("落石の\n個別処理が\n可能か", new Pos2D(doc.Cursor.X, lock_bolt.PosPort(Miterio.Chart.Eport.LL).Y + unit.Height * 0.625));
            // FontNo is 1 only around judge3 and judge4, whose labels have the longest lines, and
            // is restored to 0 afterwards.
            doc.FontNo = 1;
            Miterio.Chart.FlowJudge judge3 = doc.AddFlowJudge("落石崩壊が\n予想される部分の\n切土が可能か", new Pos2D(doc.Cursor.X, cut.PosPort(Miterio.Chart.Eport.LL).Y));
            Miterio.Chart.FlowJudge judge4 = doc.AddFlowJudge("浸食・\n風化防止が\n効果的か", new Pos2D(doc.Cursor.X, concrete.PosPort(Miterio.Chart.Eport.LL).Y));
            doc.FontNo = 0;
            Miterio.Chart.FlowJudge judge5 = doc.AddFlowJudge("斜面の\n抑止工が\n効果的か", new Pos2D(doc.Cursor.X, wall_2.PosPort(Miterio.Chart.Eport.LL).Y + unit.Height * 0.6 + 0.5));
            // judge6 goes back to the main column's x and sits two units below the bottom port of
            // the last countermeasure box.
            doc.Cursor.SetXY(pitch, wall_ground_anchor.PosPort(Miterio.Chart.Eport.DD).Y + unit.Height * 2);
            Miterio.Chart.FlowJudge judge6 = doc.AddFlowJudge("上記工種で\n対策が可能か");
            // Placed 6 units right of judge6's right port at judge6's height, then resized to 8 ×
            // 2 units.
            Miterio.Chart.FlowProcess tri = doc.AddFlowProcess("路線変更の検討\nソフト対応の併用の検討", new Pos2D(judge6.PosPort(Miterio.Chart.Eport.RR).X + unit.Width * 6, judge6.Pos.Y));
            tri.Size.Set(unit.Width * 8, unit.Height * 2);
            // Restores the original gap and box width, undoing the settings used for the
            // countermeasure list.
            doc.SizeSpace.Set(unit.Width / 2, unit.Height / 3);
            doc.SizeProcess.Width = unit.Width * 6;
            Miterio.Chart.FlowProcess target = doc.AddFlowProcess("工種の決定");
            doc.Space();
            Miterio.Chart.FlowTerminal last = doc.AddFlowTerminal("ＥＮＤ");

            doc.Pop();
            // The protection branch starts 13 units right of the restored state, with the process
            // size reset to 6 × 1 units.
            doc.MoveX(unit.Width * 13);
            doc.SizeProcess.Set(unit.Width * 6, unit.Height);
            Miterio.Chart.FlowProcess pro = doc.AddFlowProcess("落石防護工");
            doc.Space(4);
            Miterio.Chart.FlowJudge judge7 = doc.AddFlowJudge("落石のもつ\nエネルギー");
            doc.Space(4);

            // Push and Pop bracket the two 6-unit-wide height judges, so judge8 and judge9 sit 4
            // units left and 4 units right of the same saved cursor.
            doc.SizeJudge.Width = unit.Width * 6;
            doc.Push();
            doc.MoveX(-unit.Width * 4);
            Miterio.Chart.FlowJudge judge8 = doc.AddFlowJudge("落石の\n跳躍高");
            //! 落石の跳躍高
            judge8.Tag = "落石の跳躍高1";

            doc.Pop();
            doc.MoveX(unit.Width * 4);
            Miterio.Chart.FlowJudge judge9 = doc.AddFlowJudge("落石の\n跳躍高");
            //! 落石の跳躍高
            judge9.Tag = "落石の跳躍高2";
            doc.Space(26);

            // The gap width is set to 3 and later doubled to 6, and vertical boxes are widened by
            // 1.2 (21.6 for an 18 unit). The cursor starts 2 units right of judge9's right port,
            // and with WriteDir set to Left the MoveX steps that follow are negative.
            doc.SizeSpace.Width = 3;
            doc.WriteDir = EDir.Left;
            doc.Cursor.SetXY(judge9.PosPort(Miterio.Chart.Eport.RR).X + unit.Width * 2, doc.Cursor.Y);
            doc.SizeSpace.Width *= 2;
            doc.SizeProcessV.Width *= 1.2;

            //! 落石防護柵工
            Miterio.Chart.FlowProcessV fence_down = doc.AddFlowProcessV("落石防護柵工"); fence_down.Tag = "落石防護柵工2";
            Miterio.Chart.FlowProcessV pocket = doc.AddFlowProcessV("ポケット式落石防護網工");

            doc.MoveX(-unit.Width * 5);
            Miterio.Chart.FlowProcessV rocl_shade = doc.AddFlowProcessV("ロックシェッド工");
            Miterio.Chart.FlowProcessV steped = doc.AddFlowProcessV("多段式落石防護柵工");

            doc.MoveX(-unit.Width * 1.5);
            Miterio.Chart.FlowProcessV wall2 = doc.AddFlowProcessV("落石防護擁壁工");
            Miterio.Chart.FlowProcessV earth = doc.AddFlowProcessV("落石防護土堤工・溝工");
            Miterio.Chart.FlowProcessV shed = doc.AddFlowProcessV("落石防護棚工"); shed.Tag = "落石防護柵工1";
            Miterio.Chart.FlowProcessV absorb = doc.AddFlowProcessV("高エネルギ｜吸収型落石防護柵工");
            // Only absorb2 gets double width, for its two-line label padded with full-width
            // spaces; halving the width afterwards restores the earlier size.
            doc.SizeProcessV.Width *= 2;
            Miterio.Chart.FlowProcessV absorb2 = doc.AddFlowProcessV("高エネルギ｜吸収型\u3000\u3000\u3000\u3000\n\u3000\u3000ポケット式落石防護網工");
            doc.SizeProcessV.Width /= 2;

            doc.AddLink(start, slope);
            doc.AddLink(Miterio.Chart.EPath.VH, slope, prev);
            doc.AddLink(Miterio.Chart.EPath.VH, slope, pro);
            doc.AddLink(prev, judge1);
            doc.AddLink(judge1, judge2);
            // The joins chain judge2 through judge5, and the AddLinkBack calls below route each
            // group's right-hand cap back into one of them.
            Miterio.Chart.LinkJoin join1 = doc.AddLinkJoin(judge2, judge3);
            Miterio.Chart.LinkJoin join2 = doc.AddLinkJoin(judge3, judge4);
            Miterio.Chart.LinkJoin join3 = doc.AddLinkJoin(judge4, judge5);
            Miterio.Chart.Node node1 = doc.AddLinkCap(Miterio.EDir.Left, new Miterio.Chart.Flow[] {
                weave, rope_fuse });
            doc.AddLink(Miterio.Chart.EPath.HVH, judge1, node1);
            Miterio.Chart.Node node2 = doc.AddLinkCap(Miterio.EDir.Left, new Miterio.Chart.Flow[] {
                rope, glound_anchor, lock_bolt, root_fuse, remove, bond });
            doc.AddLink(Miterio.Chart.EPath.HVH, judge2, node2);
            // node3 takes the right side of both earlier groups at once, so they share one return
            // path. Its waypoint is at join1's x, half a unit below the bottom port of 接着工.
            Miterio.Chart.Node node3 = doc.AddLinkCap(Miterio.EDir.Right, new Miterio.Chart.Flow[] {
                weave, rope_fuse, rope, glound_anchor, lock_bolt, root_fuse, remove, bond });
            doc.AddLinkBack(node3, join1, new Pos2D(join1.Pos.X, bond.PosPort(Miterio.Chart.Eport.DD).Y + unit.Height / 2));

            doc.AddLink(judge3, cut);
            // The return from 切土工 runs at join2's x, one unit below judge3's bottom port.
            doc.AddLinkBack(cut, join2, new Pos2D(join2.Pos.X, judge3.PosPort(Miterio.Chart.Eport.DD).Y + unit.Height));
            Miterio.Chart.Node node4 = doc.AddLinkCap(Miterio.EDir.Left, new Miterio.Chart.Flow[] {
                drain, fence, spray, concrete, frame, plant, wall });
            doc.AddLink(Miterio.Chart.EPath.HVH, judge4, node4);
            Miterio.Chart.Node node5 = doc.AddLinkCap(Miterio.EDir.Right, new Miterio.Chart.Flow[] {
                drain, fence, spray, concrete, frame, plant, wall });
            doc.AddLinkBack(node5, join3, new Pos2D(join3.Pos.X, wall.PosPort(Miterio.Chart.Eport.DD).Y + unit.Height / 2));
            Miterio.Chart.Node node6 = doc.AddLinkCap(Miterio.EDir.Left, new Miterio.Chart.Flow[] {
                spray_ground_anchor,
                concrete_ground_anchor,
                wall_2,
                frame_ground_anchor,
                frame_ground_anchor2,
                wall_ground_anchor
                });
            doc.AddLink(Miterio.Chart.EPath.HVH, judge5, node6);
            // The horizontal segment lies one unit above judge6's top port, the same Y that node11
            // uses later, so both branches meet on one line.
            Miterio.Chart.LinkJoin join4 = doc.AddLinkJoin(Miterio.Chart.EPath.VHV, judge5, judge6, judge6.PosPort(Miterio.Chart.Eport.UU).Y - unit.Height);
            Miterio.Chart.Node node7 = doc.AddLinkCap(Miterio.EDir.Right, new Miterio.Chart.Flow[] {
                spray_ground_anchor,
                concrete_ground_anchor,
                wall_2,
                frame_ground_anchor,
                frame_ground_anchor2,
                wall_ground_anchor
                });
            // This waypoint takes judge5's x and lies half a unit below the last box of the group.
            doc.AddLinkBack(node7, join4, new Pos2D(judge5.Pos.X, wall_ground_anchor.PosPort(Miterio.Chart.Eport.DD).Y + unit.Height / 2));


            doc.AddLink(judge6, tri);
            doc.AddLink(judge6, target);
            doc.AddLink(target, last);
            doc.AddLink(pro, judge7);
            doc.AddLink(Miterio.Chart.EPath.VHV, judge7, judge9);
            doc.AddLink(Miterio.Chart.EPath.VHV, judge7, judge8);
            Miterio.Chart.Node node8 = doc.AddLinkCap(Miterio.EDir.Up, new Miterio.Chart.Flow[] {
                fence_down, pocket });
            doc.AddLink(Miterio.Chart.EPath.HV, judge9, node8);
            // Explicit end points: judge9's left port and a point a third of a unit right of the
            // top port of ロックシェッド工.
            doc.AddLink(Miterio.Chart.EPath.HV, judge9, rocl_shade, judge9.PosPort(Miterio.Chart.Eport.LL), rocl_shade.PosPort(Miterio.Chart.Eport.UU) + new Pos2D(unit.Width / 3, 0));
            Miterio.Chart.Node node9 = doc.AddLinkCap(Miterio.EDir.Up, new Miterio.Chart.Flow[] {
                rocl_shade, steped });
            doc.AddLink(Miterio.Chart.EPath.HV, judge8, node9);
            Miterio.Chart.Node node10 = doc.AddLinkCap(Miterio.EDir.Up, new Miterio.Chart.Flow[] {
                wall2, earth, shed, absorb, absorb2 });
            doc.AddLink(Miterio.Chart.EPath.HV, judge8, node10);
            // node11 gathers the bottoms of all nine protection boxes into one link to judge6.
            Miterio.Chart.Node node11 = doc.AddLinkCap(Miterio.EDir.Down, new Miterio.Chart.Flow[] {
                fence_down, pocket, rocl_shade, steped, wall2, earth, shed, absorb, absorb2 });
            doc.AddLink(Miterio.Chart.EPath.VHV, node11, judge6, judge6.PosPort(Miterio.Chart.Eport.UU).Y - unit.Height);

            // Every label uses FontNo 2. op shifts each label by (0, -2), and labels at a bottom
            // port are offset by a further (4, 4).
            doc.FontNo = 2;
            Pos2D op = new Pos2D(0, -2);//文字位置調整用
            doc.AddText("No", judge1.PosPort(Miterio.Chart.Eport.DD) + new Pos2D(4, 4) + op, Miterio.Draw.Ealignment.Near, Miterio.Draw.Ealignment.Near);
            doc.AddText("Yes", judge1.PosPort(Miterio.Chart.Eport.RR) + (op), Miterio.Draw.Ealignment.Near, Miterio.Draw.Ealignment.Far);
            doc.AddText("No", judge2.PosPort(Miterio.Chart.Eport.DD) + new Pos2D(4, 4) + op, Miterio.Draw.Ealignment.Near, Miterio.Draw.Ealignment.Near);
            doc.AddText("Yes", judge2.PosPort(Miterio.Chart.Eport.RR) + (op), Miterio.Draw.Ealignment.Near, Miterio.Draw.Ealignment.Far);
            doc.AddText("No", judge3.PosPort(Miterio.Chart.Eport.DD) + new Pos2D(4, 4) + op, Miterio.Draw.Ealignment.Near, Miterio.Draw.Ealignment.Near);
            doc.AddText("Yes", judge3.PosPort(Miterio.Chart.Eport.RR) + (op), Miterio.Draw.Ealignment.Near, Miterio.Draw.Ealignment.Far);
            doc.AddText("No", judge4.PosPort(Miterio.Chart.Eport.DD) + new Pos2D(4, 4) + op, Miterio.Draw.Ealignment.Near, Miterio.Draw.Ealignment.Near);
            doc.AddText("Yes", judge4.PosPort(Miterio.Chart.Eport.RR) + (op), Miterio.Draw.Ealignment.Near, Miterio.Draw.Ealignment.Far);
            doc.AddText("No", judge5.PosPort(Miterio.Chart.Eport.DD) + new Pos2D(4, 4) + op, Miterio.Draw.Ealignment.Near, Miterio.Draw.Ealignment.Near);
            doc.AddText("Yes", judge5.PosPort(Miterio.Chart.Eport.RR) + (op), Miterio.Draw.Ealignment.Near, Miterio.Draw.Ealignment.Far);
            // judge6 is labelled Yes at its bottom port and No at its right, the reverse of judge1
            // to judge5.
            doc.AddText("Yes", judge6.PosPort(Miterio.Chart.Eport.DD) + new Pos2D(4, 4) + op, Miterio.Draw.Ealignment.Near, Miterio.Draw.Ealignment.Near);
            doc.AddText("No", judge6.PosPort(Miterio.Chart.Eport.RR) + (op), Miterio.Draw.Ealignment.Near, Miterio.Draw.Ealignment.Far);
            // Left-port labels are aligned Far and right-port labels Near; judge9's 大 and 小 are
            // placed the other way round from judge8's.
            doc.AddText("小", judge8.PosPort(Miterio.Chart.Eport.LL) + (op), Miterio.Draw.Ealignment.Far, Miterio.Draw.Ealignment.Far);
            doc.AddText("大", judge8.PosPort(Miterio.Chart.Eport.RR) + (op), Miterio.Draw.Ealignment.Near, Miterio.Draw.Ealignment.Far);
            doc.AddText("大", judge9.PosPort(Miterio.Chart.Eport.LL) + (op), Miterio.Draw.Ealignment.Far, Miterio.Draw.Ealignment.Far);
            doc.AddText("小", judge9.PosPort(Miterio.Chart.Eport.RR) + (op), Miterio.Draw.Ealignment.Near, Miterio.Draw.Ealignment.Far);
            // Under judge7, 大 and 小 sit 8 left and 8 right of the bottom port.
            doc.AddText("大", judge7.PosPort(Miterio.Chart.Eport.DD) + (new Pos2D(-8, 2)) + op, Miterio.Draw.Ealignment.Far, Miterio.Draw.Ealignment.Near);
            doc.AddText("小", judge7.PosPort(Miterio.Chart.Eport.DD) + (new Pos2D(8, 2)) + op, Miterio.Draw.Ealignment.Near, Miterio.Draw.Ealignment.Near);

            return doc;
        }

    }
}
