/*
 * Builds calculation reports in two forms. WordCase and WordStone write paragraphs into a Word
 * document through WordBase's text and format members. WordStone writes the volume and weight
 * section for one stone, and the kinetic-energy section for a counter whose target stone has been
 * selected first. Justifi, FontName, FontSize and the tab stops stay set until changed, so they
 * are set before each LN they should affect, and every Indent is matched by an UnIndent. XlsWriter
 * writes result, estimate and stone tables onto ClosedXML sheets through the m_xls wrapper, then
 * adds SUM or ROUNDUP formulas and fixed column widths.
 */
using S = System;
using Symerix;
using BraleLio;
using Excel = SeltaTro;
namespace ElroRex
{

	/// <summary>
	/// Writes the cover page for a Case; the two report methods inherited from WordBase are not
	/// supported here.
	/// </summary>
	public class WordCase : WordBase
	{
		/// <summary>
		/// Supplies the Memo line printed at the top of the cover page.
		/// </summary>
		private readonly Case m_case;
		public WordCase(Docx docx, Case cs):base(docx)
		{
			m_case = cs;
		}
		/// <summary>
		/// Throws NotSupportedException, so a WordCase must not be passed to code that calls this
		/// override.
		/// </summary>
		public override void 計算書(StoneClass a)
		{
			throw new S.NotSupportedException();
		}
		public override void 計算一覧(StoneClass a)
		{
			throw new S.NotSupportedException();
		}
		/// <summary>
		/// Writes the cover page from top to bottom: the case memo left-aligned at 11 pt, the two
		/// site titles centred at 14 pt, the given title at 24 pt, and the person at 22 pt. Each
		/// block sets justification, font and size first because these settings carry over to later
		/// lines; the NewLine counts set the vertical spacing.
		/// </summary>
		public void 表紙(Site site, string title)
		{
			Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Left;
			FontName = "游明朝";
			FontSize = 11f;
			LN = m_case.Memo;
			NewLine(3);
			Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Center;
			FontName = "游明朝";
			FontSize = 14;
			LN = site.Title1;
			NewLine(3);
			Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Center;
			FontName = "游明朝";
			FontSize = 14;
			LN = site.Title2;
			NewLine(5);
			Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Center;
			FontName = "游ゴシック";
			FontSize = 24f;
			LN = title;
			NewLine(8);
			NewLine(10);
			Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Center;
			FontName = "游明朝";
			FontSize = 22f;
			LN = site.Person;
		}
	}
	/// <summary>
	/// Writes per-stone sections: dimensions, volume and weight, and falling-rock kinetic energy.
	/// The generic report overrides throw instead of writing.
	/// </summary>
	public class WordStone : WordBase
	{
		public WordStone(Docx docx):base(docx)
		{
		}
		public override void 計算書(StoneClass a)
		{
			throw new S.Exception();
		}
		public override void 計算一覧(StoneClass a)
		{
			throw new S.Exception();
		}

		/// <summary>
		/// Writes a stone's form, its dimensions, its volume formula with the values filled in, the
		/// unit weight, and the weight. All numbers come from the Stone and are only formatted here
		/// through the PmStone formatters; nothing is recalculated.
		/// </summary>
		public void 岩塊重量計算(Stone st)
		{
			ParContTabStop(new int[]{1600, 1900, 2200, SVW_FIG, 3800, 4100, 5400, 5700, 6000});
			var f = "形状`{t}";
			{
				var withBlock = st.Form;
				LN = f + withBlock.ToString();
			}
			WD = "寸法`{t}";
			{
				var withBlock1 = st.Form;
				// A sphere shows only a; a cuboid and an ellipsoid show a, b and c; a cylinder
				// shows a and b. The volume-input and weight-input forms show a dash placeholder
				// because they have no dimensions.
				switch (withBlock1)
				{
					case EStoneForm.球体:
						LN = "a`{t}＝`{t}" + (PmStone.SizeD).ToWord(st.SizeW) + " m";
						break;
					case EStoneForm.直方体:
						LN = "a`{t}＝`{t}" + (PmStone.SizeD).ToWord(st.SizeW) + " m,`{t}b`{t}＝`{t}" + (PmStone.SizeD).ToWord(st.SizeH) + " m,`{t}c`{t}＝`{t}" + (PmStone.SizeD).ToWord(st.SizeD) + " m";
						break;
					case EStoneForm.円柱:
						LN = "a`{t}＝`{t}" + (PmStone.SizeD).ToWord(st.SizeW) + " m,`{t}b`{t}＝`{t}" + (PmStone.SizeD).ToWord(st.SizeH) + " m";
						break;
					case EStoneForm.楕円体:
						LN = "a`{t}＝`{t}" + (PmStone.SizeD).ToWord(st.SizeW) + " m,`{t}b`{t}＝`{t}" + (PmStone.SizeD).ToWord(st.SizeH) + " m,`{t}c`{t}＝`{t}" + (PmStone.SizeD).ToWord(st.SizeD) + " m";
						break;
					case EStoneForm.体積入力:
						LN = "－－－";
						break;
					case EStoneForm.重量入力:
						LN = "－－－";
						break;
				}
			}

			// The volume line uses a second set of tab stops.
			ParContTabStop(new int[]{1600, 1900, 2200, 4400, 4700, 7400, 7700, 8000});

			WD = "岩塊体積`{t}V`{t}＝`{t}";
			var v = string.Empty;
			{
				var withBlock2 = st.Form;
				// Picks the volume formula text: sphere a³×π÷6, cuboid a×b×c, cylinder a²×b×π÷4,
				// ellipsoid 4×π×a×b×c÷24. The volume-input form only labels the value as input,
				// and the weight-input form shows W ÷ γ. v stays empty for any other form.
				switch (withBlock2)
				{
					case EStoneForm.球体:
						v = "a`{^|3}×π÷6`{t}＝`{t}" + (PmStone.SizeD).ToWord(st.SizeW) + "`{^|3}×π÷6";
						break;
					case EStoneForm.直方体:
						v = "a×b×c`{t}＝`{t}" + (PmStone.SizeD).ToWord(st.SizeW) + "×" + (PmStone.SizeD).ToWord(st.SizeH) + "×" + (PmStone.SizeD).ToWord(st.SizeD);
						break;
					case EStoneForm.円柱:
						v = "a`{^|2}×b×π÷4`{t}＝`{t}" + (PmStone.SizeW).ToWord(st.SizeW) + "`{^|2}×" + (PmStone.SizeH).ToWord(st.SizeH) + "×π÷4";
						break;
					case EStoneForm.楕円体:
						v = "4×π×a×b×c÷24`{t}＝`{t}4×π×" + (PmStone.SizeD).ToWord(st.SizeW) + "×" + (PmStone.SizeD).ToWord(st.SizeH) + "×" + (PmStone.SizeD).ToWord(st.SizeD) + "÷24";
						break;
					case EStoneForm.体積入力:
						v = "入力値";
						break;
					case EStoneForm.重量入力:
						v = "W ÷ γ`{t}＝`{t}" + (PmStone.Weight).ToWord(st.Weight_i) + "÷" + (PmStone.Gamma).ToWord(st.Gamma);
						break;
				}
			}
			
			// The formula text is followed by the stored st.Volume, not by a value computed from
			// the text.
			LN = v + "`{t}＝`{t}" + (PmStone.Volume).ToWord(st.Volume) + " m`{^|3}";

			{
				var withBlock3 = st.Form;
				// Adds a dimension sketch from the resources for the four geometric forms only.
				// The volume-input and weight-input forms get no picture.
				switch (withBlock3)
				{
					case EStoneForm.球体:
						{
							var file = PathRes("球サイズ.svg");
							ImageLn(file, Emu.inch(4.1f), Emu.inch(1), Emu.inch(new Symerix.Size2F(128, 90).PropHeight(1)));
							break;
						}
					case EStoneForm.直方体:
						{
							var file = PathRes("角サイズ.svg");
							ImageLn(file, Emu.inch(4.5f), Emu.inch(1), Emu.inch(new Symerix.Size2F(128, 90).PropHeight(1)));
							break;
						}
					case EStoneForm.円柱:
						{
							var file = PathRes("円柱サイズ.svg");
							ImageLn(file, Emu.inch(4.5f), Emu.inch(1), Emu.inch(new Symerix.Size2F(128, 90).PropHeight(1)));
							break;
						}
					case EStoneForm.楕円体:
						{
							var file = PathRes("楕円体サイズ.svg");
							ImageLn(file, Emu.inch(4.5f), Emu.inch(1), Emu.inch(new Symerix.Size2F(128, 90).PropHeight(1)));
							break;
						}
					case EStoneForm.体積入力:
						{
							break;
						}
					case EStoneForm.重量入力:
						break;
				}
			}

			LN = "単位体積重量`{t}γ`{t}＝`{t}" + ((PmStone.Gamma).ToWord(st.Gamma)) + " kN/m`{^|3}";

			LN = "岩塊重量`{t}W`{t}＝`{t}V×γ`{t}＝`{t}" + ((PmStone.Weight).ToWord(st.Weight)) + " kN";
			// Clears the tab stops set above so they do not carry into the next section.
			ParContTabStopClear();
		}
		/// <summary>
		/// Writes the kinetic-energy calculation for counter.TargetEnergy and counter.TargetStone,
		/// which must already be set, for example by SetTargetStone. When H is present and
		/// negative, it writes only a notice and the stored energy, then returns.
		/// </summary>
		public void 岩塊運動エネルギー(Counter counter)
		{
			double v = counter.TargetEnergy.H;
			if (Symerix.VmD.IsNotNull(v) && v < 0)
			{
				this.LN = "比高差 Ｈがマイナス値(" + PmEnergy.H.ToWord(v) + " m)のため、落石の運動エネルギーは計算できない。";
				this.NewLine(1);
				this.ParContTabStop(new int[] {800, 1300});
				this.LN = "Ｅ`{_|ｉ}" + "　＝　" + "" + PmEnergy.Energy.ToWord(counter.TargetEnergy.Energy) + " kJ";
				this.NewLine(1);
				return;
			}
			this.LN = "落石の運動エネルギーは次式により算出する。";
			this.NewLine(1);
			// With the collision-reduction flag on, the formula and the substituted line both
			// carry an extra × 0.45 factor.
			if (counter.FlgEnergyReductionByCollidion)
			{
				this.FormulaLn("Ｅ_ｉ ＝ (1＋β) × @bracket{1－@frac{μ}{tanθ}} × Ｗ × Ｈ × 0.45", Emu.inch(0));
			}
			else
			{
				this.FormulaLn("Ｅ_ｉ ＝ (1＋β) × @bracket{1－@frac{μ}{tanθ}} × Ｗ × Ｈ", Emu.inch(0));
			}
			this.NewLine(3);
			// Indents twice, once for the note block and once more for its items. Both levels are
			// removed before the substituted energy line.
			Indent();
			{
				var withBlock = this;
				withBlock.LN = "ただし、";
				Indent();
				withBlock.LN = "β：回転エネルギーと線運動エネルギーの比(0.1としてよい)";
				var s = "Ｈ：比高差";
				if (counter.H40mLimit)
					s += " (40mを超えた場合40mとする)";
				withBlock.LN = s;
				withBlock.FormulaLn("(1＋β) × @bracket{ 1－@frac{μ}{tanθ} } は1.0以下とする。", 0);
				withBlock.NewLine(3);
			}

			// v1 is the stored (1+β)(1−μ/tanθ) term. It is printed as stored, then clamped to the
			// range 0 to 1 for the substituted line. For example, 1.12 prints a note and is shown
			// as 1, and −0.3 prints a note and is shown as 0.
			double v1 = counter.TargetEnergy.Item;
			string s1 = "(1＋β)×@bracket{1－ @frac{μ}{tanθ}}";
			s1 += " ＝ (1 ＋ " + PmEnergy.Beta.ToWord(counter.Beta) + ")";
			s1 += " × @bracket{1 － @frac{" + PmEnergy.Mu.ToWord(counter.TargetEnergy.Mu) + "}{tan " + PmEnergy.Theta.ToWord(counter.TargetEnergy.Theta) + "°}}";
			s1 += " ＝ " + PmEnergy.Item.ToWord(v1);
			FormulaLn(s1, 0);
			NewLine(2);
			// A null term skips the clamp and is printed unchanged.
			if (Symerix.VmD.IsNotNull(v1))
			{
				if (v1 > 1)
				{
					LN = "`{t}※ 1.0を超えるため、本項は1.0として扱う。";
					v1 = 1;
				}
				else if (v1 < 0)
				{
					LN = "`{t}※ マイナス値のため、本項を0として扱う。";
					v1 = 0;
				}
			}

			NewLine(1);
			UnIndent();
			UnIndent();
			ParContTabStop(new int[] {110, 510, 880});

			if (counter.FlgEnergyReductionByCollidion)
			{
				LN = "`{t}Ｅ`{_|ｉ}`{t}＝`{t}" +
						PmEnergy.Item.ToWord(v1) +
						" × " +
						PmStone.Weight.ToWord(counter.TargetStone.Weight) +
						" × " +
						PmEnergy.H.ToWord(counter.TargetEnergy.Htrim) +
						" × 0.45";
			}
			else
			{
				LN = "`{t}Ｅ`{_|ｉ}`{t}＝`{t}" +
						PmEnergy.Item.ToWord(v1) +
						" × " +
						PmStone.Weight.ToWord(counter.TargetStone.Weight) +
						" × " +
						PmEnergy.H.ToWord(counter.TargetEnergy.Htrim);
			}
			// The final energy is the stored TargetEnergy.Energy, not the product of the clamped
			// values shown above.
			LN = "`{t}`{t}＝`{t}" + PmEnergy.Energy.ToWord(counter.TargetEnergy.Energy) + " kJ";
			NewLine(1);

		}
		/// <summary>
		/// Writes the pocket form of the energy calculation: the term (1−μ/tanθ) has no β, and ｍ_1
		/// is the stone weight W. Like the general method, it returns early with only a notice when
		/// H is negative. Here, though, no NewLine follows the early return.
		/// </summary>
		public void 岩塊運動エネルギーポケット(Counter counter)
		{
			double v = counter.TargetEnergy.H;
			if (Symerix.VmD.IsNotNull(v) && v < 0)
			{
				this.LN = "比高差 Ｈがマイナス値(" +
							PmEnergy.H.ToWord(v) +
							" m)のため、落石の運動エネルギーは計算できない。";
				this.NewLine(1);
				this.ParContTabStop(new int[] {800, 1300});
				this.LN = "Ｅ`{_|ｗ}" + "　＝　" + "" + PmEnergy.Energy.ToWord(counter.TargetEnergy.Energy) + " kJ";
				return;
			}
			this.LN = "落石の運動エネルギーは次式により算出する。";
			if (counter.FlgEnergyReductionByCollidion)
			{
				this.FormulaLn("Ｅ_ｗ ＝ @bracket{1－@frac{μ}{tanθ}} × ｍ_1 × Ｈ × 0.45", Emu.inch(0.07f));
			}
			else
			{
				this.FormulaLn("Ｅ_ｗ ＝ @bracket{1－@frac{μ}{tanθ}} × ｍ_1 × Ｈ", Emu.inch(0.07f));
			}
			this.NewLine(3);
			// Uses a single indent level for the note and the substituted lines; it is removed
			// just before the method ends.
			this.Indent();
			{
				var withBlock = this;
				this.ParContTabStop(new int[] {800, 1300});
				withBlock.LN = "ただし、";
				var s = "`{t}Ｈ`{t}：比高差";
				s += counter.H40mLimit ? " (40mを超えた場合40mとする)" : "";
				withBlock.LN = s;
				withBlock.LN = "`{t}ｍ`{_|1}`{t}：落石重量 (kN) = Ｗ";
				NewLine(1);
				withBlock.FormulaLn("@bracket{1－@frac{μ}{tanθ}} は 1.0以下とする。", Emu.cm(1.3f));
				NewLine(2);
			}

			double v1 = counter.TargetEnergy.Item;
			string s1 = "@bracket{1－@frac{μ}{tanθ}}＝@bracket{1－@frac{" +
						PmEnergy.Mu.ToWord(counter.TargetEnergy.Mu) +
						"}{tan" +
						PmEnergy.Theta.ToWord(counter.TargetEnergy.Theta) +
						"}}＝" +
						PmEnergy.Item.ToWord(v1);
			FormulaLn(s1, Emu.cm(1.3f));
			NewLine(2);

			// Clamps the term to the range 0 to 1 for display only, as in the general method. For
			// example, a stored 1.4 is shown as 1.0 in the product line.
			if (Symerix.VmD.IsNotNull(v1))
			{
				if (v1 > 1)
				{
					LN = "`{t}※ 1.0を超えるため、本項を1.0として扱う。";
					v1 = 1;
				}
				else if (v1 < 0)
				{
					LN = "`{t}※ マイナス値のため、本項を0として扱う。";
					v1 = 0;
				}
			}
			NewLine(1);
			// The result line shows the energy with the Energy formatter and again, after ≒, with
			// the EnergyU1 formatter. Both use the same stored value.
			if (counter.FlgEnergyReductionByCollidion)
			{
				LN = "Ｅ`{_|ｗ}　＝　" + 
						PmEnergy.Item.ToWord(v1) +
						" × " +
						PmStone.Weight.ToWord(counter.TargetStone.Weight) +
						" × " +
						PmEnergy.H.ToWord(counter.TargetEnergy.Htrim) +
						" × 0.45　＝　" +
						PmEnergy.Energy.ToWord(counter.TargetEnergy.Energy) +
						"　≒　" +
						PmEnergy.EnergyU1.ToWord(counter.TargetEnergy.Energy) +
						" kJ";
			}
			else
			{
				LN = "Ｅ`{_|ｗ}　＝　" + 
						PmEnergy.Item.ToWord(v1) +
						" × " +
						PmStone.Weight.ToWord(counter.TargetStone.Weight) +
						" × " +
						PmEnergy.H.ToWord(counter.TargetEnergy.Htrim) +
						"　＝　" +
						PmEnergy.Energy.ToWord(counter.TargetEnergy.Energy) +
						"　≒　" +
						PmEnergy.EnergyU1.ToWord(counter.TargetEnergy.Energy) +
						" kJ";
			}
			UnIndent();
			NewLine(1);

		}
		/// <summary>
		/// Same layout and clamping as 岩塊運動エネルギー, but with Ｅ_ｗ labels. Its final line adds the
		/// EnergyU1-formatted value after ≒.
		/// </summary>
		public void 岩塊運動エネルギーポケットβ(Counter counter)
		{
			double v = counter.TargetEnergy.H;
			if (Symerix.VmD.IsNotNull(v) && v < 0)
			{
				LN = "比高差 Ｈがマイナス値(" +
						PmEnergy.H.ToWord(v) +
						" m)のため、落石の運動エネルギーは計算できない。";
				NewLine(1);
				ParContTabStop(new int[] {800, 1300});
				LN = "Ｅ`{_|ｗ}" +
						"　＝　" + "" + 
						PmEnergy.Energy.ToWord(counter.TargetEnergy.Energy) +
						" kJ";
				NewLine(1);
				return;
			}
			LN = "落石の運動エネルギーは次式により算出する。";
			NewLine(1);
			if (counter.FlgEnergyReductionByCollidion)
			{
				FormulaLn("Ｅ_ｗ ＝ (1＋β) × @bracket{1－@frac{μ}{tanθ}} × Ｗ × Ｈ × 0.45", Emu.inch(0));
			}
			else
			{
				FormulaLn("Ｅ_ｗ ＝ (1＋β) × @bracket{1－@frac{μ}{tanθ}} × Ｗ × Ｈ", Emu.inch(0));
			}
			NewLine(3);
			Indent();
			{
				var withBlock = this;
				withBlock.LN = "ただし、";
				Indent();
				withBlock.LN = "β：回転エネルギーと線運動エネルギーの比(0.1としてよい)";
				var s = "Ｈ：比高差";
				if (counter.H40mLimit)
					s += " (40mを超えた場合40mとする)";
				withBlock.LN = s;
				withBlock.FormulaLn("(1＋β) × @bracket{ 1－@frac{μ}{tanθ} } は1.0以下とする。", 0);
				withBlock.NewLine(3);
			}

			double v1 = counter.TargetEnergy.Item;
			string s1 = "(1＋β)×@bracket{1－ @frac{μ}{tanθ}}";
			s1 += " ＝ (1 ＋ " + PmEnergy.Beta.ToWord(counter.Beta) + ")";
			s1 += " × @bracket{1 － @frac{" + PmEnergy.Mu.ToWord(counter.TargetEnergy.Mu) + "}{tan " + PmEnergy.Theta.ToWord(counter.TargetEnergy.Theta) + "°}}";
			s1 += " ＝ " + PmEnergy.Item.ToWord(v1);
			FormulaLn(s1, 0);
			NewLine(2);
			if (Symerix.VmD.IsNotNull(v1))
			{
				if (v1 > 1)
				{
					LN = "`{t}※ 1.0を超えるため、本項は1.0として扱う。";
					v1 = 1;
				}
				else if (v1 < 0)
				{
					LN = "`{t}※ マイナス値のため、本項を0として扱う。";
					v1 = 0;
				}
			}

			NewLine(1);
			UnIndent();
			UnIndent();
			ParContTabStop(new int[] {110, 510, 880});

			if (counter.FlgEnergyReductionByCollidion)
			{
				LN = "`{t}Ｅ`{_|ｗ}`{t}＝`{t}" +
						PmEnergy.Item.ToWord(v1) +
						" × " +
						PmStone.Weight.ToWord(counter.TargetStone.Weight) +
						" × " +
						PmEnergy.H.ToWord(counter.TargetEnergy.Htrim) +
						" × 0.45";
			}
			else
			{
				LN = "`{t}Ｅ`{_|ｗ}`{t}＝`{t}" +
						PmEnergy.Item.ToWord(v1) +
						" × " +
						PmStone.Weight.ToWord(counter.TargetStone.Weight) +
						" × " +
						PmEnergy.H.ToWord(counter.TargetEnergy.Htrim);
			}
			LN = "`{t}`{t}＝`{t}" + PmEnergy.Energy.ToWord(counter.TargetEnergy.Energy) + " kJ" + "　≒　" + PmEnergy.EnergyU1.ToWord(counter.TargetEnergy.Energy) + " kJ";
			NewLine(1);

		}
		/// <summary>
		/// Writes the stone heading and number, then the weight section, one indent level deeper.
		/// </summary>
		public void 岩塊重量計算書(Stone stone)
		{
			LN = "岩塊重量計算";
			NewLine(1);
			LN = "岩塊番号 : " + stone.StoneNo;
			Indent();
			岩塊重量計算(stone);
			UnIndent();
		}
		/// <summary>
		/// SetTargetStone runs before the energy section because that section reads
		/// counter.TargetEnergy and counter.TargetStone.
		/// </summary>
		public void 岩塊エネルギ計算書(Stone stone, Counter counter)
		{
			LN = "落石エネルギー計算";
			NewLine(1);
			LN = "岩塊番号 : " + stone.StoneNo;
			Indent();
			counter.SetTargetStone(stone.Id);
			岩塊運動エネルギー(counter);
			UnIndent();
		}
		/// <summary>
		/// Expects counter to be a CtPocket.ModelPocket, since the result of the as cast is
		/// dereferenced directly. Flgβ chooses the general formula with β; otherwise the pocket
		/// formula is used.
		/// </summary>
		public void 岩塊エネルギ計算書ポケット(Stone stone, Counter counter)
		{
			LN = "落石エネルギー計算";
			NewLine(1);
			LN = "岩塊番号 : " + stone.StoneNo;
			Indent();
			counter.SetTargetStone(stone.Id);
			if((counter as ElroRex.CtPocket.ModelPocket).Flgβ )
			{
				岩塊運動エネルギー(counter);
			} else
			{
				岩塊運動エネルギーポケット(counter);
			}
			UnIndent();
		}

	}
	/// <summary>
	/// Writes case tables to ClosedXML worksheets. m_xls writes the table contents, while this
	/// class sets titles, formulas, column widths and number formats on the sheet directly.
	/// </summary>
	public class XlsWriter
	{

		/// <summary>
		/// m_xls writes the tables; methods point it at the target sheet with ChangeSheet before
		/// writing.
		/// </summary>
		protected Excel.Document m_xls;
		public XlsWriter(Excel.Document xls)
		{
			m_xls = xls;
		}
		/// <summary>
		/// Writes the case title in row 1 and the result table from row 2, then sets column widths.
		/// One column of width 14 is set per valid counter, starting at column 7. With left at 1,
		/// the loop that narrows the leading columns does not run.
		/// </summary>
		public void ResultTable(ClosedXML.Excel.IXLWorksheet sheet, Case cs, int index)
		{
			var tbl = cs.ResultTable();
			var top = 1;
			var left = 1;
			sheet.Cell(top, left).SetValue(string.Format("岩塊別検討結果一覧表( {0} )", cs.Memo));
			top += 1;
			m_xls.WriteTable(top, left, tbl);
			for (int i = 1; i <= left - 1; i++)
			{
				sheet.Column(i).Width = 2;
			}
			sheet.Column(left).Width = 10;
			sheet.Column(left + 2).Width = 5;
			sheet.Column(left + 3).Width = 2;
			sheet.Column(left + 5).Width = 12;
			for (int i = 0; i < cs.Counters.CountValidCounter; i++)
			{
				sheet.Column(left + 6 + i).Width = 14;
			}
			sheet.ShowGridLines = false;
		}
		/// <summary>
		/// Appends the estimate summary at row top and advances top past it, so the caller can
		/// stack several cases on one sheet.
		/// </summary>
		public void EstimateSummary(ClosedXML.Excel.IXLWorksheet sheet, Case cs, int index, ref int top)
		{
			var left = 1;
			sheet.Cell(top, left).SetValue(string.Format("対策工別概算工事費( {0} )", cs.Memo));
			top += 1;
			var tbl = cs.EstimateSummary();
			// ChangeSheet keeps m_xls writing to the same sheet that the sheet handle formats.
			m_xls.ChangeSheet(sheet.Name);
			m_xls.WriteTable(top, left, tbl);
			// last is the table's final row, for example top 3, one header row and five records:
			// 3+1+5−1 = 8. The SUM formulas go into columns 5, 6 and 7 of that row. Their ranges
			// are built with IndexToA1 from column indices one less than the target column, and
			// run from the top index to last−2.
			var last = top + tbl.Header.CountRow + tbl.CountRow - 1;
			var xl = Excel.Celladr.IndexToA1(top, left + 4 - 1);
			var xh = Excel.Celladr.IndexToA1(last - 2, left + 4 - 1);
			sheet.Cell(last, left + 4).FormulaA1 = "sum(" + xl + ":" + xh + ")";
			var gl = Excel.Celladr.IndexToA1(top, left + 5 - 1);
			var gh = Excel.Celladr.IndexToA1(last - 2, left + 5 - 1);
			sheet.Cell(last, left + 5).FormulaA1 = "sum(" + gl + ":" + gh + ")";
			var sl = Excel.Celladr.IndexToA1(top, left + 6 - 1);
			var sh = Excel.Celladr.IndexToA1(last - 2, left + 6 - 1);
			sheet.Cell(last, left + 6).FormulaA1 = "sum(" + sl + ":" + sh + ")";
			// The next block starts on the row directly below the table.
			top = last + 1;
			for (int i = 1; i <= left - 1; i++)
			{
				sheet.Column(i).Width = 2;
			}
			sheet.Column(left).Width = 4;
			sheet.Column(left + 1).Width = 30;
			sheet.Column(left + 2).Width = 13;
			sheet.Column(left + 3).Width = 10;
			sheet.Column(left + 4).Width = 13;
			sheet.Column(left + 5).Width = 12;
			sheet.Column(left + 6).Width = 15;
			sheet.Column(left + 7).Width = 30;
			sheet.Column(left + 4).Style.NumberFormat.SetFormat("#,##0");
			sheet.ShowGridLines = false;
			
		}
		
		/// <summary>
		/// Writes one cost breakdown per used counter, stacking them down the sheet through top.
		/// Counters are read from index 1, so index 0 is never written. The calendar-day rate is
		/// kept in _暦日換算率 for WriteDetailGrid.
		/// </summary>
		public void EstimateDetails(ClosedXML.Excel.IXLWorksheet sheet, Case cs, double 暦日換算率)
		{
			this._暦日換算率 = 暦日換算率;
			var top = 1;
			for (int i = 1; i < cs.Counters.Count; i++)
			{
				var ct = cs.Counters[i];
				if (ct.FlgUse)
				{
					var title = "No." + i.ToString() + " " + ct.GetTypeName();
					if (ct.Comment.Length > 0)
					{
						title += " : " + ct.Comment;
					}
					this.EstimateDetailsSub(sheet, ct.GetCost(), ref top, ct.Project.Setting, title);
					// Wire-anchor and removal counters also get one breakdown per listed stone id.
					// An id is skipped when it has no stone in the project or no rock in the
					// counter.
					switch (ct.Type)
					{
						case ECounterType.掛工アンカ:
							{
								var anc = (ElroRex.CtWireA.ModelWireA)ct;
								var rocks = anc.Rocks;
								for (int r = 0; r < anc.StoneIds.Length; r++)
								{
									var rkid = anc.StoneIds[r];
									var st = anc.Project.Stones.GetById(rkid);
									if (st != null)
									{
										var titl2 = "No." + i.ToString() + " " + ct.GetTypeName() + "　岩塊番号：" + st.StoneNo + " 明細";
										var rock = rocks.GetRockByStoneId(rkid);
										if (rock != null)
										{
											this.EstimateDetailsSub(sheet, rock.GetCost(), ref top, ct.Project.Setting, titl2);
										}
									}
								}
								break; 
							}
						case ECounterType.除去工:
							{
								var rml = (ElroRex.CtRemoval.ModelRemoval)ct;
								for (int r = 0; r < rml.StoneIds.Length; r++)
								{
									var rkid = rml.StoneIds[r];
									var st = rml.Project.Stones.GetById(rkid);
									if (st != null)
									{
										var titl2 = "No." + i.ToString() + " " + ct.GetTypeName() + "　岩塊番号：" + st.StoneNo + " 明細";
										var rock = rml.Rocks.GetRockByStoneId(rkid);
										if (rock != null)
										{
											this.EstimateDetailsSub(sheet, rock.GetCost(), ref top, ct.Project.Setting, titl2);
										}
									}
								}

								break;
							}
					}
				}
			}

			for (int i = 1; i <= 1 - 1; i++)
			{
				sheet.Column(i).Width = 2;
			}
			sheet.Column(1).Width = 21;
			sheet.Column(2).Width = 32;
			sheet.Column(3).Width = 40;
			sheet.Column(4).Width = 5;
			sheet.Column(5).Width = 7;
			sheet.Column(6).Width = 10;
			sheet.Column(7).Width = 11;
			sheet.Column(8).Width = 11;
			sheet.Column(9).Width = 10;
			sheet.Column(10).Width = 13;
			sheet.Column(11).Width = 14;
			sheet.Column(6).Style.NumberFormat.SetFormat("#,##0");
			sheet.Column(7).Style.NumberFormat.SetFormat("#,##0");
			sheet.Column(8).Style.NumberFormat.SetFormat("0.0");
			sheet.Column(9).Style.NumberFormat.SetFormat("0.00");
			sheet.Column(10).Style.NumberFormat.SetFormat("0.00");
			sheet.ShowGridLines = false;
			
		}

		/// <summary>
		/// Writes a title row, with the construction length in columns 10 and 11 when cost.Length
		/// is present, then the detail table from the next row. It adds a total row and leaves top
		/// two rows below the table. For example, top 1, two header rows and four records give rows
		/// 2 to 7, and top becomes 9.
		/// </summary>
		private void EstimateDetailsSub(ClosedXML.Excel.IXLWorksheet sheet, Estimate.CostEstimate cost, ref int top, Setting setting, string title)
		{
			sheet.Cell(top, 1).SetValue("概算工事費内訳( " + title + " )");
			if (Symerix.VmD.IsNotNull(cost.Length))
			{
				sheet.Cell(top, 10).SetValue("施工延長");
				sheet.Cell(top, 10).Style.Alignment.Horizontal = ClosedXML.Excel.XLAlignmentHorizontalValues.Right;
				sheet.Cell(top, 11).SetValue(string.Format("{0} m", cost.Length));
				sheet.Cell(top, 11).Style.Alignment.Horizontal  = ClosedXML.Excel.XLAlignmentHorizontalValues.Right;
			}
			top += 1;
			var tbl = cost.DetailTable(setting);
			m_xls.ChangeSheet(sheet.Name);
			WriteDetailTable(sheet, top, 1, tbl);
			var last = top + tbl.Header.CountRow + tbl.CountRow - 1;
			var c = sheet.Cell(last, 3);
			c.SetValue("合計");
			c.Style.Alignment.Horizontal = ClosedXML.Excel.XLAlignmentHorizontalValues.Right;

			// Totals go in columns 7, 9 and 10 of the last row. Each range is built with IndexToA1
			// from the column index one lower, running from the top index to last−2.
			var gl = Excel.Celladr.IndexToA1(top, 6);
			var gh = Excel.Celladr.IndexToA1(last - 2, 6);
			sheet.Cell(last, 7).FormulaA1 = "sum(" + gl + ":" + gh + ")";
			var xl = Excel.Celladr.IndexToA1(top, 8);
			var xh = Excel.Celladr.IndexToA1(last - 2, 8);
			sheet.Cell(last, 9).FormulaA1 = "sum(" + xl + ":" + xh + ")";
			var sl = Excel.Celladr.IndexToA1(top, 9);
			var sh = Excel.Celladr.IndexToA1(last - 2, 9);
			sheet.Cell(last, 10).FormulaA1 = "sum(" + sl + ":" + sh + ")";
			top = last;
			top += 2;
		}
		/// <summary>
		/// Writes the header grid, then the records directly beneath it, starting at top plus the
		/// header's row count.
		/// </summary>
		private void WriteDetailTable(ClosedXML.Excel.IXLWorksheet sheet, int top, int left, Symerix.Data.Table table)
		{
			m_xls.WriteGrid(top, left, table.Header);
			m_xls.WriteGrid(top + table.Header.Count, left, table.Record);
		}
		/// <summary>
		/// Writes a grid cell by cell. Columns 6, 8 and 9 get ROUNDUP formulas when the source
		/// values they need are real numbers. Column 6 uses columns 4 and 5. Column 8 divides
		/// column 4 by column 7, and only when that divisor is above 0. Column 9 multiplies column
		/// 8 by _暦日換算率.
		/// </summary>
		private void WriteDetailGrid(ClosedXML.Excel.IXLWorksheet sheet, int top, int left, Symerix.Data.Grid grid)
		{
			for (var r = 0; r < grid.Count; r++)
			{
				var row = grid[r];
				// A non-real cell is replaced by the same value that _暦日換算率 starts with.
				// VmD.IsNotNull then decides whether a formula is written.
				var sb7 = row[4].Type == Symerix.Data.Etype.Real ? row[4].Real : -1.71e+308;
				var sb8 = row[5].Type == Symerix.Data.Etype.Real ? row[5].Real : -1.71e+308;
				var sb10 = row[7].Type == Symerix.Data.Etype.Real ? row[7].Real : -1.71e+308;
				var sb11 = row[8].Type == Symerix.Data.Etype.Real ? row[8].Real : -1.71e+308;
				// Cell addresses are built from row index top+r−1 and column index left+k−1 for
				// the cell at column left+k.
				var adr1 = Excel.Celladr.IndexToA1(top + r - 1, left + 4 - 1);
				var adr2 = Excel.Celladr.IndexToA1(top + r - 1, left + 5 - 1);
				var adr3 = Excel.Celladr.IndexToA1(top + r - 1, left + 7 - 1);
				var adr4 = Excel.Celladr.IndexToA1(top + r - 1, left + 8 - 1);
				var adr5 = Excel.Celladr.IndexToA1(top + r - 1, left + 9 - 1);
				for (int c = 0; c < row.Count; c++)
				{
					var value = row[c];
					var cell = sheet.Cell(top + r, left + c);
					switch (c)
					{
						case 6:
							if (Symerix.VmD.IsNotNull(sb7) && Symerix.VmD.IsNotNull(sb8))
							{
								m_xls.WriteCellWithFormula(cell, value, string.Format("=ROUNDUP({0}*{1},0)", adr1, adr2));
							}
							else
							{
								m_xls.WriteCell(cell, value);
							}
							break;
						case 8:
							if (Symerix.VmD.IsNotNull(sb7) && Symerix.VmD.IsNotNull(sb10) && sb10 > 0)
							{
								m_xls.WriteCellWithFormula(cell, value, string.Format("=ROUNDUP({0}/{1},2)", adr1, adr3));
							}
							else
							{
								m_xls.WriteCell(cell, value);
							}
							break;
						case 9:
							if (Symerix.VmD.IsNotNull(sb11) && Symerix.VmD.IsNotNull(_暦日換算率))
							{
								m_xls.WriteCellWithFormula(cell, value, string.Format("=ROUNDUP({0}*{1},2)", adr4, _暦日換算率));
							}
							else
							{
								m_xls.WriteCell(cell, value);
							}
							break;

						default:
							m_xls.WriteCell(cell, value);
							break;
					}
					// A spanning value merges its block, starting at the cell just written. For
					// example, ColSpan 3 at row 5, column 2 merges columns 2 to 4 of row 5.
					if (value.ColSpan >= 2 || value.RowSpan >= 2)
					{
						var top2 = top + r;
						var left2 = left + c;
						var last1 = top2 + value.RowSpan - 1;
						var last2 = left2 + value.ColSpan - 1;
						sheet.Range(top2, left2, last1, last2).Merge();
					}
				}
			}
		}

		/// <summary>
		/// Writes the stone list title at row 1, column 2, and the table from row 2, keeping column
		/// 1 one unit wide as a margin.
		/// </summary>
		public void WriteRockList(ClosedXML.Excel.IXLWorksheet sheet, Symerix.Data.Table table)
		{
			var top = 1;
			var left = 2;
			sheet.Cell(top,left).SetValue(string.Format("岩塊一覧表", 1));
			top += 1;
			m_xls.WriteTable(top, left, table);
			sheet.Column(left - 1).Width = 1;
			sheet.Column(left + 3).Width = 10;
			sheet.Column(left + 8).Width = 15;
			sheet.Column(left + 11).Width = 15;
			sheet.Column(left + 12).Width = 10;
			sheet.Column(left + 13).Width = 15;
			sheet.Column(left + 14).Width = 15;
			sheet.Column(left + 15).Width = 20;
			sheet.ShowGridLines = false;
		}

		/// <summary>
		/// Holds the rate from the last EstimateDetails call. Until then it keeps this initial
		/// value, and the column-9 formula is written only when VmD.IsNotNull accepts the rate.
		/// </summary>
		private double _暦日換算率 = -1.71e+308;
	}
}
