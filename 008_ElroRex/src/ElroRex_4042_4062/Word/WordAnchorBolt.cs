/*
 * Writes the anchor-bolt sections of a Word calculation report. Each public method emits its
 * explanatory text and builds one FactoryTable, then passes it to Table. Every table has two
 * header rows followed by data rows, and the data come from a ModelAnchorSet whose slots 0..5 hold
 * rock-use anchors at even indexes and soil-use anchors at odd ones. The shear, load and breakage
 * tables walk all six slots, while the pull-out, bond and result tables walk only the even slots.
 * The counter given at construction selects the shear formula and the greyed cells for 掛工アンカ, and
 * アンカ引抜力 dispatches to one of three private tables according to the set's pull-out calculation
 * method.
 */
using System;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml;
using Symerix;
using BraleLio;
using ElroRex;
using ElroRex.Model;
using ElroRex.Parts;

namespace ElroRex
{
    /// <summary>
    /// Report writer for the anchor-bolt checks. Its only state is the counter whose type changes
    /// what 許容せん断力 prints. Values come either from the ModelAnchorSet or from the IanchorBolt
    /// project that produces it.
    /// </summary>
    public class WordAnchorBolt : WordBase
    {
        /// <summary>
        /// Counter whose Type decides, in 許容せん断力, whether the shear formula includes the reduction
        /// and increase factors and whether those two columns are greyed.
        /// </summary>
        readonly Counter parent;

        /// <summary>
        /// Keeps the counter for later type checks; the document goes to WordBase.
        /// </summary>
        public WordAnchorBolt( Docx docx, Counter par ) : base( docx )
        {
            parent = par;
        }

        /// <summary>
		/// 計算書
		/// </summary>
		/// <param name="a">ストーンデータ</param>
		public override void 計算書( StoneClass a )
        {
            throw new Exception();
        }

        /// <summary>
		/// 計算一覧表
		/// </summary>
		/// <param name="a">ストーンデータ</param>
		public override void 計算一覧( StoneClass a )
        {
            throw new Exception();
        }







        /// <summary>
        /// 許容せん断力
        /// </summary>
        /// <param name="anchors"></param>
        public void 許容せん断力( ModelAnchorSet anchors )
        {
            ParContTabStop( new int[] { 500, 800, 1100, 5000 } );
            
            LN = "許容せん断力 τは以下の式で表される。";
            // 掛工アンカ counters print τ = τa × A only. Every other counter type also multiplies by
            // the reduction and increase factors, which is why columns 5 and 6 are greyed further
            // down only for 掛工アンカ.
            if( parent.Type == ECounterType.掛工アンカ )
            {
                LN = "`{t}τ`{t}＝`{t}τ`{_|ａ} × Ａ`{t}※τ`{_|ａ}：許容せん断応力度、Ａ：断面積";
            }
            else
            {
                LN = "`{t}τ`{t}＝`{t}τ`{_|ａ} × Ａ × 低減係数 × 割増係数`{t}※τ`{_|ａ}：許容せん断応力度、Ａ：断面積";
            }
            // Anchors flagged 耐力指定 use their standard strength instead. In the table this case
            // merges columns 3 and 4 for the strength and greys the columns that only the formula
            // needs.
            LN = "または、標準耐力が判明しているアンカーについては標準耐力を用いる。";
            LN = "`{t}τ`{t}＝`{t}標準耐力";
            NewLine( 1 );                        
            

            // Two header rows plus one row per anchor, with nine columns: rope type, rock/soil,
            // name, τa or standard strength, A, reduction, increase, τ in N and τ in kN.
            // CountAnchorInfo must equal the number of non-null slots visited below, because rc
            // advances only for non-null anchors.
            FactoryTable ft = new FactoryTable( anchors.CountAnchorInfo + 2, 9 );
            // Both header rows get the header fill; data rows keep the default.
            ft.Rows[ 0 ].Fill = COLOR_HEADER;
            ft.Rows[ 1 ].Fill = COLOR_HEADER;
            ft.VerticalAlignment = TableVerticalAlignmentValues.Center;
            ft.Borders.SetThin();
            // Default width for every column; the CellWidth assignments that follow override it
            // for single header cells.
            ft.ColumnWidth = 600;
            ft.RowHeight = 300;
            ft.FontSize = 9;


            
            ft[ 0, 0 ].CellWidth = 800;
            ft[ 1, 7 ].CellWidth = 700;
            ft[ 0, 3 ].CellWidth = SVW_VAL;
            ft[ 0, 5 ].CellWidth = 600;
            ft[ 0, 6 ].CellWidth = 600;
            ft[ 0, 2 ].CellWidth = SVW_FIG;
            ft.BorderColumn( 1, BorderValues.None, 0, 2 );  //左上２個を結合しているので解除
            ft.BorderRow( 1, BorderValues.None, 0, 2 );     //左上２個を結合しているので解除
            ft.BorderRow( 1, BorderValues.None, 5, 2 );     //許容せん断力が結合しているので解除

            // Header merges: row 0 columns 7–8 become one '許容せん断力' heading over the N and kN
            // sub-headings. Rows 0–1 of column 2 hold 'アンカー'. Row 1 columns 3–4 carry '標準耐力(kN)'
            // under the separate τa and A headings.
            ft.HorizontalMerge( 0, 7, 2 );
            ft.VerticalMerge( 0, 2, 2 );
            ft.HorizontalMerge( 1, 3, 2 );



            ft.Rows[ 0 ].Justifi = JustificationValues.Center;
            ft.Rows[ 1 ].Justifi = JustificationValues.Center;

            
            
            // アンカー名
            ft[ 0, 2 ].Lines.AddText( "アンカー" );



            // A
            ft[ 0, 4 ].Lines.AddText( "A(mm`{^|2})" );

            ft[ 0, 3 ].Lines.AddText( "τ`{_|ａ}(N/mm`{^|2})" );

            ft[ 1, 3 ].Lines.AddText( "標準耐力(kN)" );

            

            // 低減係数
            ft[ 0, 5 ].Lines.AddText( "低減" );

            ft[ 1, 5 ].Lines.AddText( "係数" );

            ft[ 0, 6 ].Lines.AddText( "割増" );

            ft[ 1, 6 ].Lines.AddText( "係数" );
            
            
            
            // 許容せん断力
            ft[ 0, 7 ].Lines.AddText( "許容せん断力" );

            ft[ 1, 7 ].Lines.AddText( "τ(N)" );
            

            ft[ 1, 8 ].Lines.AddText( "τ(kN)" );



            // rc is the next free table row. Data start under the two header rows, and rc advances
            // only when a slot holds an anchor, so empty slots leave no gap.
            int rc = 2;
            for( int i = 0; i < 6; i++ )
            {
                ModelAnchor ma = anchors[ i ];

                if( ma != null )
                {
                    // Even slots are the rock-use anchor of a rope and odd slots the soil-use
                    // anchor. The rope label goes only on the rock row and is merged down over two
                    // rows, so the soil row that follows shares it. For example, slots 0 and 1
                    // fill rows 2 and 3 under one '吊ロープ' cell.
                    if( i % 2 == 0 )
                    {
                        ft.VerticalMerge( rc, 0, 2 );

                        // 荷重タイプ
                        switch( i )
                        {
                            case 0: ft[ rc, 0 ].Lines.AddText( "吊ロープ" ); break;
                            case 2: ft[ rc, 0 ].Lines.AddText( "横ロープ" ); break;
                            case 4: ft[ rc, 0 ].Lines.AddText( "縦ロープ" ); break;
                        }

                        ft[ rc, 1 ].Lines.AddText( "岩盤用" );
                    }
                    else
                    {
                        ft[ rc, 1 ].Lines.AddText( "土中用" );
                    }



                    // アンカー名
                    ft[ rc, 2 ].Lines.AddText( ma.AnchorName );

                    // A specified standard strength spans columns 3–4, and columns 5, 6 and 7 are
                    // greyed later in this pass. That leaves column 8 (ma.τ) as the only result
                    // cell on such a row.
                    if( ma.耐力指定 == true )
                    {
                        // 標準耐力
                        ft.HorizontalMerge( rc, 3, 2 );
                        ft[ rc, 3 ].Lines.AddText( PmAnchor.標準耐力.ToTextSpc( ma.標準耐力 ) );
                        ft[ rc, 3 ].Lines.Justifi = JustificationValues.Center;
                        ft[ rc, 5 ].Fill = WordBase.COLOR_NOUSE;
                    }
                    else
                    {
                        // 許容応力度
                        ft[ rc, 3 ].Lines.AddText( PmAnchor.Taua.ToTextSpc( ma.Taua ) );
                        ft[ rc, 3 ].Lines.Justifi = JustificationValues.Center;


                        // A
                        ft[ rc, 4 ].Lines.AddText( PmAnchor.CrossArea.ToTextSpc( ma.CrossArea ) );
                        ft[ rc, 4 ].Lines.Justifi = JustificationValues.Center;



                        // 低減係数                        
                        ft[ rc, 5 ].Lines.AddText( PmAnchorBolt.岩部低減係数.ToTextSpc( anchors.岩部低減係数 ) );
                        ft[ rc, 5 ].Lines.Justifi = JustificationValues.Center;

                        // For 掛工アンカ the factor is still written but the cell is greyed, matching
                        // the shorter formula printed above.
                        if( parent.Type == ECounterType.掛工アンカ)
                        {
                            ft[ rc, 5 ].Fill = WordBase.COLOR_NOUSE;
                        }
                    }

                    if( ma.耐力指定 == true )
                    {
                        ft[ rc, 6 ].Fill = WordBase.COLOR_NOUSE;
                    }
                    else
                    {
                        ft[ rc, 6 ].Lines.AddText( PmAnchorBolt.許容応力割増係数.ToTextSpc( anchors.許容応力割増係数 ) );
                        ft[ rc, 6 ].Lines.Justifi = JustificationValues.Center;

                        // Same rule as column 5: the set-wide increase factor is shown but greyed
                        // for 掛工アンカ.
                        if( parent.Type == ECounterType.掛工アンカ )
                        {
                            ft[ rc, 6 ].Fill = WordBase.COLOR_NOUSE;
                        }
                    }
                    
                    
                    // 許容せん断力                    
                    if( ma.耐力指定 == true )
                    {
                        ft[ rc, 7 ].Fill = WordBase.COLOR_NOUSE;
                    }
                    else
                    {
                        // τ in N appears only for computed anchors. Column 8 shows τ in kN for
                        // every row, however it was obtained.
                        ft[ rc, 7 ].Lines.AddText( PmAnchorBolt.τ_N.ToTextSpc( ma.τ_N ) );
                        ft[ rc, 7 ].Lines.Justifi = JustificationValues.Center;
                    }
                    ft[ rc, 8 ].Lines.AddText( PmAnchorBolt.τ.ToTextSpc( ma.τ ) );
                    ft[ rc, 8 ].Lines.Justifi = JustificationValues.Center;
                    rc++;
                }
            }



            // The table is passed to Table only after every cell, fill and merge has been set.
            Table( ft );
        }



        



        /// <summary>
        /// Tabulates the load each anchor must carry, chosen per slot by anchors.LoadType. The load
        /// is either the rope tension, or the rope's breaking load shown with its input safety
        /// factor. The anchor load from prj is always placed in the last column.
        /// </summary>
        public void アンカー荷重( IanchorBolt prj )
        {
            ParContTabStop( new int[] { 500, 800, 1100, 1500 } );



            // First-line indent for the explanatory paragraph written next.
            IndentFirstLine = 120;
            LN = "アンカーにはワイヤロープの張力か、あるいは最も危険な状態(落石が直接ロープに衝突する場合)を想定しワイヤロープの破断荷重に安全率を考慮した荷重(許容荷重)がかかるものとする。";
            
            NewLine( 1 );

            ModelAnchorSet anchors = prj.GetAnchors();
            int acnt = anchors.CountAnchorInfo;       // アンカーの数
            int rows = acnt + 2;
            // Six columns: rope type, rock/soil, tension, breaking load, safety factor and load in
            // kN. As in 許容せん断力, the row count assumes CountAnchorInfo equals the number of
            // non-null slots.
            FactoryTable ft = new FactoryTable( rows, 6 );
            ft.Rows[ 0 ].Fill = COLOR_HEADER;
            ft.Rows[ 1 ].Fill = COLOR_HEADER;
            ft.VerticalAlignment = TableVerticalAlignmentValues.Center;
            ft.Borders.SetThin();
            ft.ColumnWidth = 600;
            ft.RowHeight = 300;
            ft.FontSize = 9;



            ft[ 0, 0 ].CellWidth = 800;
            ft[ 1, 2 ].CellWidth = 1400;
            ft[ 1, 3 ].CellWidth = SVW_VAL;
            ft[ 0, 4 ].CellWidth = 900;
            ft[ 0, 5 ].CellWidth = RSW_CNT;
            ft.BorderColumn( 1, BorderValues.None, 0, 2 );  //左上２個を結合しているので解除
            ft.BorderRow( 1, BorderValues.None, 0, 2 );     //左上２個を結合しているので解除
            // Same border removal as the line above, for column 5 alone, so '荷重(kN)' and its note
            // read as one heading.
            ft.BorderRow( 1, BorderValues.None, 5, 1 );



            ft.Rows[ 0 ].Justifi = JustificationValues.Center;
            ft.Rows[ 1 ].Justifi = JustificationValues.Center;
            


            ft[ 0, 2 ].Lines.AddText( "ワイヤロープ" );
            // 'ワイヤロープ' spans columns 2–4, above the tension, breaking-load and safety-factor
            // sub-headings.
            ft.HorizontalMerge( 0, 2, 3 );
            ft[ 1, 2 ].Lines.AddText( "張力(kN)" );
            ft[ 1, 3 ].Lines.AddText( "破断荷重(kN)" );
            ft[ 1, 4 ].Lines.AddText( "安全率" );



            ft[ 0, 5 ].Lines.AddText( "荷重(kN)" );
            // The heading notes that the load is rounded up. No rounding is done in this method;
            // the value comes straight from prj.アンカ荷重.
            ft[ 1, 5 ].Lines.AddText( "※切り上げ" );

            

            
            int rc = 2;
            for (int i = 0; i < 6; i++)
            {
                if( anchors[i] != null)
                {
                    // Casts the slot index to EanchorAreaDetail, so the enum values 0–5 must
                    // follow slot order. The rock entries 吊岩盤, 横岩盤 and 縦岩盤 must sit on even
                    // values, which the i % 2 branches rely on. ea is the coarser area, used only
                    // for the tension symbol.
                    EanchorAreaDetail eaf = (EanchorAreaDetail)i;
                    EanchorArea ea = ModelAnchorSet.AnchorDetailToArea( eaf );

                    // Only rock entries start a rope group with a label and a two-row merge, as in
                    // 許容せん断力.
                    switch (eaf)
                    {
                        case EanchorAreaDetail.吊岩盤:
                            ft[ rc, 0 ].Lines.AddText( "吊ロープ" );
                            ft.VerticalMerge( rc, 0, 2 );
                            break;
                        case EanchorAreaDetail.横岩盤:
                            ft[ rc, 0 ].Lines.AddText( "横ロープ" );
                            ft.VerticalMerge( rc, 0, 2 );
                            break;
                        case EanchorAreaDetail.縦岩盤:
                            ft[ rc, 0 ].Lines.AddText( "縦ロープ" );
                            ft.VerticalMerge( rc, 0, 2 );
                            break;
                    }

                    if( i % 2 == 0 )
                    {
                        ft[ rc, 1 ].Lines.AddText( "岩盤用" );

                        // Breaking-load case: the tension cell is greyed, and the rope's breaking
                        // load and the input safety factor for that rope are shown instead.
                        if( anchors.LoadType[ i ] == EloadType.Breaking )
                        {
                            ft[ rc, 2 ].Fill = WordBase.COLOR_NOUSE;
                            // Initial value, replaced in the switch below by the breaking load of
                            // the rope that matches eaf.
                            double pbl = -1.71e+308;

                            switch( eaf )
                            {
                                case EanchorAreaDetail.吊岩盤:
                                    pbl = prj.吊ロープ破断荷重();
                                    break;
                                case EanchorAreaDetail.横岩盤:
                                    pbl = prj.横ロープ破断荷重();
                                    break;
                                case EanchorAreaDetail.縦岩盤:
                                    pbl = prj.縦ロープ破断荷重();
                                    break;
                            }
                            ft[ rc, 3 ].Lines.AddText( PmWirerope.BreakingLoad.ToWord( pbl ) );

                            switch( eaf )
                            {
                                case EanchorAreaDetail.吊岩盤:
                                    ft[ rc, 4 ].Lines.AddText( PmAnchorBolt.破断荷重安全率.ToWord( prj.吊ロープ安全率_入力値() ) );
                                    break;
                                case EanchorAreaDetail.横岩盤:
                                    ft[ rc, 4 ].Lines.AddText( PmAnchorBolt.破断荷重安全率.ToWord( prj.横ロープ安全率_入力値() ) );
                                    break;
                                case EanchorAreaDetail.縦岩盤:
                                    ft[ rc, 4 ].Lines.AddText( PmAnchorBolt.破断荷重安全率.ToWord( prj.縦ロープ安全率_入力値() ) );
                                    break;
                            }
                            ft[ rc, 4 ].Lines.Justifi = JustificationValues.Center;
                        }
                        // Tension case: the area's tension symbol is printed equal to the anchor
                        // load, and the breaking-load and safety-factor cells are greyed. A
                        // LoadType that is neither value leaves columns 2–4 empty, while column 5
                        // is still filled.
                        if( anchors.LoadType[ i ] == EloadType.Tension )
                        {
                            ft[ rc, 2 ].Lines.AddText( prj.張力記号( ea ) + " ＝ " + PmAnchorBolt.アンカ荷重.ToWord( prj.アンカ荷重( eaf ) ) );
                            ft[ rc, 3 ].Fill = WordBase.COLOR_NOUSE;
                            ft[ rc, 4 ].Fill = WordBase.COLOR_NOUSE;
                            ft[ rc, 4 ].Lines.Justifi = JustificationValues.Center;
                        }

                        // Column 5 shows prj.アンカ荷重 for this slot, whichever load type applied.
                        ft[ rc, 5 ].Lines.AddText( PmAnchorBolt.アンカ荷重.ToWord( prj.アンカ荷重( eaf ) ) );
                    }
                    else
                    {
                        // Soil-use rows mirror the rock branch with the 土中 entries. No rope label
                        // is written here because the merged cell from the rock row above covers
                        // it.
                        ft[ rc, 1 ].Lines.AddText( "土中用" );

                        if( anchors.LoadType[ i ] == EloadType.Breaking )
                        {
                            ft[ rc, 2 ].Fill = WordBase.COLOR_NOUSE;
                            double pbl = -1.71e+308;

                            switch( eaf )
                            {
                                case EanchorAreaDetail.吊土中:
                                    pbl = prj.吊ロープ破断荷重();
                                    break;
                                case EanchorAreaDetail.横土中:
                                    pbl = prj.横ロープ破断荷重();
                                    break;
                                case EanchorAreaDetail.縦土中:
                                    pbl = prj.縦ロープ破断荷重();
                                    break;
                            }
                            ft[ rc, 3 ].Lines.AddText( PmWirerope.BreakingLoad.ToWord( pbl ) );

                            switch( eaf )
                            {
                                case EanchorAreaDetail.吊土中:
                                    ft[ rc, 4 ].Lines.AddText( PmAnchorBolt.破断荷重安全率.ToWord( prj.吊ロープ安全率_入力値() ) );
                                    break;
                                case EanchorAreaDetail.横土中:
                                    ft[ rc, 4 ].Lines.AddText( PmAnchorBolt.破断荷重安全率.ToWord( prj.横ロープ安全率_入力値() ) );
                                    break;
                                case EanchorAreaDetail.縦土中:
                                    ft[ rc, 4 ].Lines.AddText( PmAnchorBolt.破断荷重安全率.ToWord( prj.縦ロープ安全率_入力値() ) );
                                    break;
                            }

                            
                        }
                        if( anchors.LoadType[ i ] == EloadType.Tension )
                        {
                            ft[ rc, 2 ].Lines.AddText( prj.張力記号( ea ) + " ＝ " + PmAnchorBolt.アンカ荷重.ToWord( prj.アンカ荷重( eaf ) ) );
                            ft[ rc, 3 ].Fill = WordBase.COLOR_NOUSE;
                            ft[ rc, 4 ].Fill = WordBase.COLOR_NOUSE;
                        }
                        ft[ rc, 5 ].Lines.AddText( PmAnchorBolt.アンカ荷重.ToWord( prj.アンカ荷重( eaf ) ) );
                    }
                    

                    // Centres every value cell after either branch. This also covers the soil
                    // branch, which sets no alignment of its own.
                    ft[ rc, 2 ].Lines.Justifi = JustificationValues.Center;
                    ft[ rc, 3 ].Lines.Justifi = JustificationValues.Center;
                    ft[ rc, 4 ].Lines.Justifi = JustificationValues.Center;
                    ft[ rc, 5 ].Lines.Justifi = JustificationValues.Center;



                    rc++;
                }
            }

            Table( ft );
        }









        /// <summary>
        /// Compares each anchor's load with its allowable shear force and prints the verdict. The
        /// load and the verdict come from prj by detail value, and τ comes from the anchor itself.
        /// </summary>
        public void アンカー破断照査( IanchorBolt prj )
        {
            ModelAnchorSet anchors = prj.GetAnchors();
            int rows = anchors.CountAnchorInfo + 2;
            // Five columns: rope type, rock/soil, load (kN), τ (kN) and result. It has the same
            // row-count precondition as the other six-slot tables.
            FactoryTable ft = new FactoryTable( rows, 5 );
            ft.Rows[ 0 ].Fill = COLOR_HEADER;
            ft.Rows[ 1 ].Fill = COLOR_HEADER;
            ft.VerticalAlignment = TableVerticalAlignmentValues.Center;
            ft.Borders.SetThin();
            ft.ColumnWidth = 800;
            ft.RowHeight = 300;
            ft.FontSize = 9;



            ft.BorderColumn( 1, BorderValues.None, 0, 2 );  //左上２個を結合しているので解除
            ft.BorderRow( 1, BorderValues.None, 0, 2 );     //左上２個を結合しているので解除
            ft[ 0, 3 ].CellWidth = SVW_VAL;
            
            


            ft.Rows[ 0 ].Justifi = JustificationValues.Center;
            ft.Rows[ 1 ].Justifi = JustificationValues.Center;
            

            ft[ 0, 2 ].Lines.AddText( "荷重" );
            ft[ 1, 2 ].Lines.AddText( "(kN)" );


            ft[ 0, 3 ].Lines.AddText( "許容せん断力" );
            ft[ 1, 3 ].Lines.AddText( "τ(kN)" );

            ft[ 0, 4 ].Lines.AddText( "判定" );
            // The result heading spans both header rows because it has no unit line.
            ft.VerticalMerge( 0, 4, 2 );




            int rc = 2;
            for (int i = 0; i < 6; i++)
            {
                ModelAnchor ma = anchors[ i ];
                if (ma != null)
                {
                    // Same cast as in アンカー荷重; the six cases below assume the enum values follow
                    // slot order.
                    EanchorAreaDetail ead = (EanchorAreaDetail)i;

                    
                    // Unlike アンカー荷重, this switch names each of the six entries, so the rock/soil
                    // label comes from the enum value rather than from i % 2.
                    switch( ead )
                    {
                        case EanchorAreaDetail.吊岩盤:
                            ft[ rc, 0 ].Lines.AddText( "吊ロープ" );
                            ft.VerticalMerge( rc, 0, 2 );
                            ft[ rc, 1 ].Lines.AddText( "岩盤用" );
                            break;
                        case EanchorAreaDetail.吊土中:
                            ft[ rc, 1 ].Lines.AddText( "土中用" );
                            break;
                        case EanchorAreaDetail.横岩盤:
                            ft[ rc, 0 ].Lines.AddText( "横ロープ" );
                            ft.VerticalMerge( rc, 0, 2 );
                            ft[ rc, 1 ].Lines.AddText( "岩盤用" );
                            break;
                        case EanchorAreaDetail.横土中:
                            ft[ rc, 1 ].Lines.AddText( "土中用" );
                            break;
                        case EanchorAreaDetail.縦岩盤:
                            ft[ rc, 0 ].Lines.AddText( "縦ロープ" );
                            ft.VerticalMerge( rc, 0, 2 );
                            ft[ rc, 1 ].Lines.AddText( "岩盤用" );
                            break;
                        case EanchorAreaDetail.縦土中:
                            ft[ rc, 1 ].Lines.AddText( "土中用" );
                            break;
                    }


                    // Uses the same prj.アンカ荷重 and formatter as the last column of the load table,
                    // so both sections print the same figure.
                    ft[ rc, 2 ].Lines.AddText( PmAnchorBolt.アンカ荷重.ToWord( prj.アンカ荷重( ead ) ) );
                    ft[ rc, 2 ].Lines.Justifi = JustificationValues.Center;

                    ft[ rc, 3 ].Lines.AddText( PmAnchorBolt.τ.ToTextSpc( ma.τ ) );
                    ft[ rc, 3 ].Lines.Justifi = JustificationValues.Center;


                    // Judge.ToWord only formats the verdict that prj computes; no comparison is
                    // made in this method.
                    ft[ rc, 4 ].Lines.AddText( Judge.ToWord( prj.結果_アンカ破断( ead ) ) );
                    ft[ rc, 4 ].Lines.Justifi = JustificationValues.Center;


                    rc++;
                }
            }

            Table( ft );
        }





        /// <summary>
        /// アンカ引抜力
        /// </summary>
        /// <param name="prj"></param>
        public void アンカ引抜力( IanchorBolt prj )
        {
            // Picks the text, figure and table according to the pull-out calculation method stored
            // on the anchor set. A value matching none of the three cases writes only the padding
            // below.
            switch( prj.GetAnchors().Enum引抜力算出方法)
            {
                case EanchorCalcTv.作用力:
                    LN = "アンカーボルトへの作用力は前項の荷重を用いる。";
                    // Same figure file as the direct-input case below; only the angle case uses
                    // its own drawing.
                    string file = PathRes( "アンカ引抜力垂直.svg" );
                    ImageLn( file, Emu.inch( 4f ), Emu.inch( 1.6f ), Emu.inch( new Size2F( 210, 230 ).PropHeight( 1.6f ) ) );
                    NewLine( 2 );
                    アンカ引抜力_作用力( prj );
                    break;
                case EanchorCalcTv.角度を考慮:
                    LN = "アンカーボルトへの作用力は前項の荷重を用い、角度によって補正し鉛直成分を引抜力として算出する。";
                    // Formula for the angle case: Tv is derived from the acting force T and the
                    // angles θ1 and θ2 that the calculation table lists.
                    LN = "Ｔ`{_|ｖ} ＝ Ｔ × sin( θ`{_|1} ＋ θ`{_|2} )";
                    string file1 = PathRes( "アンカ引抜力角度.svg" );
                    ImageLn( file1, Emu.inch( 4f ), Emu.inch( 1.85f ), Emu.inch( new Size2F( 210, 230 ).PropHeight( 1.85f ) ));
                    NewLine( 2 );
                    アンカ引抜力_計算( prj );
                    break;
                case EanchorCalcTv.直接入力:
                    LN = "アンカーボルトに作用する引抜力を以下とする。";
                    string file2 = PathRes("アンカ引抜力垂直.svg");
                    ImageLn(file2, Emu.inch(4f), Emu.inch(1.6f), Emu.inch(new Size2F(210, 230).PropHeight(1.6f)));
                    NewLine(2);
                    アンカ引抜力_入力値(prj);
                    break;
            }


            // Pads with blank lines: fewer anchors give more padding. For example, 6 anchors add
            // none, 4 add 2 and 2 add 4.
            int nl = 6 - prj.GetAnchors().CountAnchorInfo;
            NewLine( nl );
        }



        /// <summary>
        /// 作用力を入力値とした場合の表
        /// </summary>
        /// <param name="prj"></param>
        private void アンカ引抜力_作用力( IanchorBolt prj )
        {
            ModelAnchorSet anchors = prj.GetAnchors();
            // One data row per rock anchor. CountAnchorInfo / 2 + 2 assumes every rope has both a
            // rock and a soil slot; for example, 6 anchors give 3 data rows and 4 anchors give 2.
            FactoryTable ft = new FactoryTable( anchors.CountAnchorInfo / 2 + 2, 3 );
            ft.Rows[ 0 ].Fill = COLOR_HEADER;
            ft.Rows[ 1 ].Fill = COLOR_HEADER;
            ft.VerticalAlignment = TableVerticalAlignmentValues.Center;
            ft.Borders.SetThin();
            ft.ColumnWidth = 800;
            ft.RowHeight = 300;
            ft.FontSize = 9;

            
            ft.BorderColumn( 1, BorderValues.None, 0, 2 );  //左上２個を結合しているので解除
            ft.BorderRow( 1, BorderValues.None, 0, 2 );     //左上２個を結合しているので解除



            ft.Rows[ 0 ].Justifi = JustificationValues.Center;
            ft.Rows[ 1 ].Justifi = JustificationValues.Center;
            

            ft[ 0, 2 ].Lines.AddText( "引抜力" );
            ft[ 1, 2 ].Lines.AddText( "Ｔ`{_|v}(kN)" );



            int rc = 2;
            // Visits only even slots 0, 2 and 4, the rock-use anchors, so soil anchors get no
            // pull-out row.
            for( int i = 0; i < 3; i++ )
            {
                ModelAnchor ma = anchors[ i * 2 ];
                if( ma != null )
                {
                    // Columns 0 and 1 are merged on each row because this table has no rock/soil
                    // column, only the rope label.
                    ft.HorizontalMerge( rc, 0, 2 );
                    switch( i )
                    {
                        case 0: ft[ rc, 0 ].Lines.AddText( "吊ロープ用" ); break;
                        case 1: ft[ rc, 0 ].Lines.AddText( "横ロープ用" ); break;
                        case 2: ft[ rc, 0 ].Lines.AddText( "縦ロープ用" ); break;
                    }



                    // Every i from 0 to 2 hits a case, so this initial value is always replaced
                    // before ma.Tv is called.
                    double 作用力 = -1.71e+308;
                    switch( i )
                    {
                        case 0:
                            作用力 = prj.作用力( EanchorAreaDetail.吊岩盤 );
                            break;
                        case 1:
                            作用力 = prj.作用力( EanchorAreaDetail.横岩盤 );
                            break;
                        case 2:
                            作用力 = prj.作用力( EanchorAreaDetail.縦岩盤 );
                            break;
                    }
                    // ma.Tv receives the rock-entry acting force. 検討結果 makes the same call, so
                    // both sections print the same Tv.
                    ft[ rc, 2 ].Lines.AddText( PmAnchorBolt.Tv.ToWord( ma.Tv( 作用力 ) ) );
                    ft[ rc, 2 ].Lines.Justifi = JustificationValues.Center;
                    rc++;
                }
            }

            Table( ft );
        }



        /// <summary>
        /// 角度を考慮して引抜力を算出する方法
        /// </summary>
        /// <param name="prj"></param>
        private void アンカ引抜力_計算( IanchorBolt prj )
        {
            ModelAnchorSet anchors = prj.GetAnchors();
            // Six columns: rope, rock/soil, T, θ1, θ2 and Tv. The '角度' heading is merged over the
            // two angle columns at the end of the header setup.
            FactoryTable ft = new FactoryTable( anchors.CountAnchorInfo / 2 + 2, 6 );
            ft.Rows[ 0 ].Fill = COLOR_HEADER;
            ft.Rows[ 1 ].Fill = COLOR_HEADER;
            ft.VerticalAlignment = TableVerticalAlignmentValues.Center;
            ft.Borders.SetThin();
            ft.ColumnWidth = 850;
            ft.RowHeight = 300;
            ft.FontSize = 9;

            ft.BorderColumn( 1, BorderValues.None, 0, 2 );  //左上２個を結合しているので解除
            ft.BorderRow( 1, BorderValues.None, 0, 2 );     //左上２個を結合しているので解除
            
            


            ft.Rows[ 0 ].Justifi = JustificationValues.Center;
            ft.Rows[ 1 ].Justifi = JustificationValues.Center;
            

            ft[ 0, 2 ].Lines.AddText( "作用力" );
            ft[ 1, 2 ].Lines.AddText( "Ｔ(kN)" );


            ft[ 0, 3 ].Lines.AddText( "角度" );
            ft[ 1, 3 ].Lines.AddText( "θ`{_|1}(°)" );
            ft[ 1, 4 ].Lines.AddText( "θ`{_|2}(°)" );

            ft[ 0, 5 ].Lines.AddText( "引抜力" );
            ft[ 1, 5 ].Lines.AddText( "Ｔ`{_|v}(kN)" );

            ft.HorizontalMerge( 0, 3, 2 );



            int rc = 2;
            for (int i = 0; i < 3; i++)
            {
                ModelAnchor ma = anchors[i * 2];
                if (ma != null)
                {
                    switch( i )
                    {
                        case 0: ft[ rc, 0 ].Lines.AddText( "吊ロープ" ); break;
                        case 1: ft[ rc, 0 ].Lines.AddText( "横ロープ" ); break;
                        case 2: ft[ rc, 0 ].Lines.AddText( "縦ロープ" ); break;
                    }

                    ft[ rc, 1 ].Lines.AddText( "岩盤用" );



                    // Kept after the switch because the same acting force is passed to ma.Tv in
                    // column 5, so T and Tv on one row belong together.
                    double 作用力 = -1.71e+308;
                    switch( i )
                    {
                        case 0:
                            作用力 = prj.作用力( EanchorAreaDetail.吊岩盤 );
                            // T is printed with the anchor-load formatter, the same one the load
                            // table uses.
                            ft[ rc, 2 ].Lines.AddText( PmAnchorBolt.アンカ荷重.ToWord( 作用力 ) );
                            ft[ rc, 2 ].Lines.Justifi = JustificationValues.Center;
                            break;
                        case 1:
                            作用力 = prj.作用力( EanchorAreaDetail.横岩盤 );
                            ft[ rc, 2 ].Lines.AddText( PmAnchorBolt.アンカ荷重.ToWord( 作用力 ) );
                            ft[ rc, 2 ].Lines.Justifi = JustificationValues.Center;
                            break;
                        case 2:
                            作用力 = prj.作用力( EanchorAreaDetail.縦岩盤 );
                            ft[ rc, 2 ].Lines.AddText( PmAnchorBolt.アンカ荷重.ToWord( 作用力 ) );
                            ft[ rc, 2 ].Lines.Justifi = JustificationValues.Center;
                            break;
                    }
                    ft[ rc, 2 ].VerticalAlignment = TableVerticalAlignmentValues.Center;


                    // Both angles are read from the anchor itself, not from prj.
                    ft[ rc, 3 ].Lines.AddText( PmAnchorBolt.Theta1.ToWord( ma.Theta1 ) );
                    ft[ rc, 3 ].Lines.Justifi = JustificationValues.Center;

                    ft[ rc, 4 ].Lines.AddText( PmAnchorBolt.Theta2.ToWord( ma.Theta2 ) );
                    ft[ rc, 4 ].Lines.Justifi = JustificationValues.Center;

                    ft[ rc, 5 ].Lines.AddText( PmAnchorBolt.Tv.ToWord( ma.Tv( 作用力 ) ) );
                    ft[ rc, 5 ].Lines.Justifi = JustificationValues.Center;
                    rc++;
                }
            }

            Table( ft );
        }





        /// <summary>
        /// 引抜力入力値の場合の表
        /// </summary>
        /// <param name="prj"></param>
        private void アンカ引抜力_入力値( IanchorBolt prj )
        {
            ModelAnchorSet anchors = prj.GetAnchors();
            // Same one-row-per-rock-anchor sizing as the acting-force table.
            FactoryTable ft = new FactoryTable( anchors.CountAnchorInfo / 2 + 2, 3 );
            ft.Rows[ 0 ].Fill = COLOR_HEADER;
            ft.Rows[ 1 ].Fill = COLOR_HEADER;
            ft.VerticalAlignment = TableVerticalAlignmentValues.Center;
            ft.Borders.SetThin();
            ft.ColumnWidth = 800;
            ft.RowHeight = 300;
            ft.FontSize = 9;

            
            ft.BorderColumn( 1, BorderValues.None, 0, 2 );  //左上２個を結合しているので解除
            ft.BorderRow( 1, BorderValues.None, 0, 2 );     //左上２個を結合しているので解除



            ft.Rows[ 0 ].Justifi = JustificationValues.Center;
            ft.Rows[ 1 ].Justifi = JustificationValues.Center;            

            ft[ 0, 2 ].Lines.AddText( "引抜力" );
            ft[ 1, 2 ].Lines.AddText( "Ｔ`{_|v}(kN)" );


            int rc = 2;
            for( int i = 0; i < 3; i++ )
            {
                ModelAnchor ma = anchors[ i * 2 ];

                if( ma != null )
                {
                    ft.HorizontalMerge( rc, 0, 2 );
                    switch( i )
                    {
                        case 0: ft[ rc, 0 ].Lines.AddText( "吊ロープ用" ); break;
                        case 1: ft[ rc, 0 ].Lines.AddText( "横ロープ用" ); break;
                        case 2: ft[ rc, 0 ].Lines.AddText( "縦ロープ用" ); break;
                    }
                    // No acting force is looked up on the direct-input path. Tv receives the same
                    // constant that other methods use as an initial value.
                    ft[ rc, 2 ].Lines.AddText( PmAnchorBolt.Tv.ToWord( ma.Tv( -1.71e+308 ) ) );
                    ft[ rc, 2 ].Lines.Justifi = JustificationValues.Center;
                    rc++;
                }
            }

            Table( ft );
        }




        /// <summary>
        /// 地山注入材許容付着力
        /// </summary>
        /// <param name="prj"></param>
        public void 地山注入材許容付着力( IanchorBolt prj )
        {
            // One row per rock anchor, read from the anchor. The columns are ultimate skin
            // friction τpa, drill-hole diameter D, safety factor Fsa and the resulting allowable
            // bond force tpa.
            ModelAnchorSet anchors = prj.GetAnchors();
            FactoryTable ft = new FactoryTable( anchors.CountAnchorInfo / 2 + 2, 6 );
            ft.Rows[ 0 ].Fill = COLOR_HEADER;
            ft.Rows[ 1 ].Fill = COLOR_HEADER;
            ft.VerticalAlignment = TableVerticalAlignmentValues.Center;
            ft.Borders.SetThin();
            ft.ColumnWidth = 800;
            ft.RowHeight = 300;
            ft.FontSize = 9;

            ft.BorderColumn( 1, BorderValues.None, 0, 2 );  //左上２個を結合しているので解除
            ft.BorderRow( 1, BorderValues.None, 0, 2 );     //左上２個を結合しているので解除

            // Wider column for the long friction heading.
            ft[ 0, 2 ].CellWidth = 2000;
            ft[ 0, 5 ].CellWidth = SVW_VAL;




            ft.Rows[ 0 ].Justifi = JustificationValues.Center;
            ft.Rows[ 1 ].Justifi = JustificationValues.Center;


            ft[ 0, 2 ].Lines.AddText( "地盤の極限周面摩擦抵抗" );
            ft[ 1, 2 ].Lines.AddText( "τ`{_|pa}(N/mm`{^|2})" );

            ft[ 0, 3 ].Lines.AddText( "削孔径" );
            ft[ 1, 3 ].Lines.AddText( "Ｄ(mm)" );

            ft[ 0, 4 ].Lines.AddText( "安全率" );
            ft[ 1, 4 ].Lines.AddText( "Ｆ`{_|sa}" );

            ft[ 0, 5 ].Lines.AddText( "許容付着力" );
            ft[ 1, 5 ].Lines.AddText( "ｔ`{_|pa}(N/mm)" );



            int rc = 2;
            for( int i = 0; i < 3; i++ )
            {
                ModelAnchor ma = anchors[ i * 2 ];
                if( ma != null )
                {
                    switch( i )
                    {
                        case 0: ft[ rc, 0 ].Lines.AddText( "吊ロープ" ); break;
                        case 1: ft[ rc, 0 ].Lines.AddText( "横ロープ" ); break;
                        case 2: ft[ rc, 0 ].Lines.AddText( "縦ロープ" ); break;
                    }

                    ft[ rc, 1 ].Lines.AddText( "岩盤用" );

                    ft[ rc, 2 ].Lines.AddText( PmAnchorBolt.τpa.ToWord( ma.τpa ) );
                    ft[ rc, 2 ].Lines.Justifi = JustificationValues.Center;

                    ft[ rc, 3 ].Lines.AddText( PmAnchorBolt.D.ToWord( ma.D ) );
                    ft[ rc, 3 ].Lines.Justifi = JustificationValues.Center;

                    ft[ rc, 4 ].Lines.AddText( PmAnchorBolt.Fsa.ToWord( ma.Fsa ) );
                    ft[ rc, 4 ].Lines.Justifi = JustificationValues.Center;

                    // tpa is printed with the ta formatter, the same one 引抜抵抗力の算出 uses for tpa,
                    // tca and ta, so the values match between sections.
                    ft[ rc, 5 ].Lines.AddText( PmAnchorBolt.ta.ToWord( ma.tpa ) );
                    ft[ rc, 5 ].Lines.Justifi = JustificationValues.Center;
                    rc++;
                }
            }

            Table( ft );
        }




        /// <summary>
        /// アンカ注入材許容付着力
        /// </summary>
        /// <param name="prj"></param>
        public void アンカ注入材許容付着力( IanchorBolt prj )
        {
            // Rock-anchor table of allowable bond stress τca, anchor diameter d and allowable bond
            // force tca. It is followed by a note when an anchor named φ38×1200 is listed.
            ModelAnchorSet anchors = prj.GetAnchors();
            FactoryTable ft = new FactoryTable( anchors.CountAnchorInfo / 2 + 2, 5 );
            ft.Rows[ 0 ].Fill = COLOR_HEADER;
            ft.Rows[ 1 ].Fill = COLOR_HEADER;
            ft.VerticalAlignment = TableVerticalAlignmentValues.Center;
            ft.Borders.SetThin();
            ft.ColumnWidth = 800;
            ft.RowHeight = 300;
            ft.FontSize = 9;

            ft.BorderColumn( 1, BorderValues.None, 0, 2 );  //左上２個を結合しているので解除
            ft.BorderRow( 1, BorderValues.None, 0, 2 );     //左上２個を結合しているので解除

            ft[ 0, 2 ].CellWidth = SVW_VAL;
            ft[ 0, 3 ].CellWidth = SVW_VAL;
            ft[ 0, 4 ].CellWidth = SVW_VAL;




            ft.Rows[ 0 ].Justifi = JustificationValues.Center;
            ft.Rows[ 1 ].Justifi = JustificationValues.Center;


            ft[ 0, 2 ].Lines.AddText( "許容付着応力" );
            ft[ 1, 2 ].Lines.AddText( "τ`{_|ca}(N/mm`{^|2})" );

            ft[ 0, 3 ].Lines.AddText( "アンカー径" );
            ft[ 1, 3 ].Lines.AddText( "d(mm)" );

            ft[ 0, 4 ].Lines.AddText( "許容付着力" );
            ft[ 1, 4 ].Lines.AddText( "ｔ`{_|ca}(N/mm)" );


            // d33 keeps this initial value unless a listed rock anchor carries the name φ38×1200.
            // The note below is guarded by d33.IsNotNull().
            double d33 = -1.71e+308;
            int rc = 2;
            for( int i = 0; i < 3; i++ )
            {
                ModelAnchor ma = anchors[ i * 2 ];
                if( ma != null )
                {
                    // Exact string match on the anchor name. If several rock slots match, the d of
                    // the last one is used.
                    if( ma.AnchorName == "φ38×1200" )
                    {
                        d33 = ma.d;
                    }
                    switch( i )
                    {
                        case 0: ft[ rc, 0 ].Lines.AddText( "吊ロープ" ); break;
                        case 1: ft[ rc, 0 ].Lines.AddText( "横ロープ" ); break;
                        case 2: ft[ rc, 0 ].Lines.AddText( "縦ロープ" ); break;
                    }

                    ft[ rc, 1 ].Lines.AddText( "岩盤用" );

                    ft[ rc, 2 ].Lines.AddText( PmAnchorBolt.τca.ToWord( ma.τca ) );
                    ft[ rc, 2 ].Lines.Justifi = JustificationValues.Center;

                    ft[ rc, 3 ].Lines.AddText( PmAnchor.Diameter.ToWord( ma.d ) );
                    ft[ rc, 3 ].Lines.Justifi = JustificationValues.Center;

                    ft[ rc, 4 ].Lines.AddText( PmAnchorBolt.ta.ToWord( ma.tca ) );
                    ft[ rc, 4 ].Lines.Justifi = JustificationValues.Center;
                    rc++;
                }
            }

            Table( ft );



            // The note repeats the formatted diameter from the table and marks it as
            // back-calculated from the perimeter.
            if( d33.IsNotNull() )
            {
                NewLine( 1 );
                LN = "※φ38×1200のアンカー径 " + PmAnchor.Diameter.ToWord( d33 ) + "mm は周長からの逆算値";
            }
        }



        /// <summary>
        /// 引抜抵抗力の算出
        /// </summary>
        /// <param name="prj"></param>
        public void 引抜抵抗力の算出( IanchorBolt prj )
        {
            // For each rock anchor, lists the two allowable bond forces tpa and tca, the adopted
            // ta and the effective anchorage length L. It also gives the pull-out resistance in N
            // and kN.
            ModelAnchorSet anchors = prj.GetAnchors();
            FactoryTable ft = new FactoryTable( anchors.CountAnchorInfo / 2 + 2, 8 );
            ft.Rows[ 0 ].Fill = COLOR_HEADER;
            ft.Rows[ 1 ].Fill = COLOR_HEADER;
            ft.VerticalAlignment = TableVerticalAlignmentValues.Center;
            ft.Borders.SetThin();
            ft.ColumnWidth = 800;
            ft.RowHeight = 300;
            ft.FontSize = 9;

            ft.BorderColumn( 1, BorderValues.None, 0, 2 );  //左上２個を結合しているので解除
            ft.BorderRow( 1, BorderValues.None, 0, 2 );     //左上２個を結合しているので解除

            ft[ 1, 2 ].CellWidth = 1150;
            ft[ 1, 3 ].CellWidth = 1150;
            ft[ 0, 4 ].CellWidth = 1350;
            ft[ 0, 5 ].CellWidth = 1350;
            ft[ 1, 6 ].CellWidth = SVW_VAL;
            ft[ 1, 7 ].CellWidth = SVW_VAL;
            




            ft.Rows[ 0 ].Justifi = JustificationValues.Center;
            ft.Rows[ 1 ].Justifi = JustificationValues.Center;


            ft[ 0, 2 ].Lines.AddText( "許容付着力" );
            ft[ 1, 2 ].Lines.AddText( "ｔ`{_|pa}(N/mm)" );
            

            ft[ 1, 3 ].Lines.AddText( "ｔ`{_|ca}(N/mm)" );


            ft[ 0, 4 ].Lines.AddText( "採用許容付着力" );
            ft[ 1, 4 ].Lines.AddText( "ｔ`{_|a}(N/mm)" );

            ft[ 0, 5 ].Lines.AddText( "地山有効定着長" );
            ft[ 1, 5 ].Lines.AddText( "Ｌ(mm)" );

            ft[ 0, 6 ].Lines.AddText( "引抜抵抗力" );
            ft[ 1, 6 ].Lines.AddText( "Ｔ`{_|pa}(N)" );

            ft[ 1, 7 ].Lines.AddText( "Ｔ`{_|pa}(kN)" );
            


            // '許容付着力' is merged over tpa and tca, and '引抜抵抗力' over the N and kN columns.
            ft.HorizontalMerge( 0, 2, 2 );
            ft.HorizontalMerge( 0, 6, 2 );

            int rc = 2;
            for( int i = 0; i < 3; i++ )
            {
                ModelAnchor ma = anchors[ i * 2 ];
                if( ma != null )
                {
                    switch( i )
                    {
                        case 0: ft[ rc, 0 ].Lines.AddText( "吊ロープ" ); break;
                        case 1: ft[ rc, 0 ].Lines.AddText( "横ロープ" ); break;
                        case 2: ft[ rc, 0 ].Lines.AddText( "縦ロープ" ); break;
                    }

                    ft[ rc, 1 ].Lines.AddText( "岩盤用" );

                    ft[ rc, 2 ].Lines.AddText( PmAnchorBolt.ta.ToWord( ma.tpa ) );
                    ft[ rc, 2 ].Lines.Justifi = JustificationValues.Center;

                    ft[ rc, 3 ].Lines.AddText( PmAnchorBolt.ta.ToWord( ma.tca ) );
                    ft[ rc, 3 ].Lines.Justifi = JustificationValues.Center;


                    // The adopted value is read from ma.ta; this method does not choose between
                    // tpa and tca.
                    ft[ rc, 4 ].Lines.AddText( PmAnchorBolt.ta.ToWord( ma.ta ) );
                    ft[ rc, 4 ].Lines.Justifi = JustificationValues.Center;

                    ft[ rc, 5 ].Lines.AddText( PmAnchorBolt.L.ToWord( ma.L ) );
                    ft[ rc, 5 ].Lines.Justifi = JustificationValues.Center;

                    // TpaN and Tpa are separate anchor properties, shown side by side in N and kN.
                    // The kN value is the one 検討結果 compares.
                    ft[ rc, 6 ].Lines.AddText( PmAnchorBolt.TpaN.ToWord( ma.TpaN ) );
                    ft[ rc, 6 ].Lines.Justifi = JustificationValues.Center;

                    ft[ rc, 7 ].Lines.AddText( PmAnchorBolt.Tpa.ToWord( ma.Tpa ) );
                    ft[ rc, 7 ].Lines.Justifi = JustificationValues.Center;
                    rc++;
                }
            }

            Table( ft );
        }





        /// <summary>
        /// 検討結果
        /// </summary>
        /// <param name="prj"></param>
        public void 検討結果( IanchorBolt prj )
        {
            // Final check for each rock anchor: pull-out force Tv against resistance Tpa, with the
            // verdict from ma.結果_引抜検討.
            ModelAnchorSet anchors = prj.GetAnchors();
            FactoryTable ft = new FactoryTable( anchors.CountAnchorInfo / 2 + 2, 5 );
            ft.Rows[ 0 ].Fill = COLOR_HEADER;
            ft.Rows[ 1 ].Fill = COLOR_HEADER;
            ft.VerticalAlignment = TableVerticalAlignmentValues.Center;
            ft.Borders.SetThin();
            ft.ColumnWidth = 800;
            ft.RowHeight = 300;
            ft.FontSize = 9;

            ft.BorderColumn( 1, BorderValues.None, 0, 2 );  //左上２個を結合しているので解除
            ft.BorderRow( 1, BorderValues.None, 0, 2 );     //左上２個を結合しているので解除

            
            
            ft[ 1, 2 ].CellWidth = RSW_CNT;
            ft[ 1, 3 ].CellWidth = RSW_CNT;
            

            ft.Rows[ 0 ].Justifi = JustificationValues.Center;
            ft.Rows[ 1 ].Justifi = JustificationValues.Center;

            ft[ 0, 2 ].Lines.AddText( "引抜力" );
            ft[ 1, 2 ].Lines.AddText( "Ｔ`{_|v}(kN)" );
            ft[ 0, 3 ].Lines.AddText( "引抜抵抗力" );
            ft[ 1, 3 ].Lines.AddText( "Ｔ`{_|pa}(kN)" );
            ft[ 0, 4 ].Lines.AddText( "判定" );

            ft.VerticalMerge( 0, 4, 2 );


            int rc = 2;
            for( int i = 0; i < 3; i++ )
            {
                ModelAnchor ma = anchors[ i * 2 ];

                if( ma != null )
                {
                    // The initial 吊土中 is never used, because each i from 0 to 2 overwrites it with
                    // a rock entry.
                    EanchorAreaDetail ead = EanchorAreaDetail.吊土中;
                    switch( i )
                    {
                        case 0:
                            ft[ rc, 0 ].Lines.AddText( "吊ロープ" );
                            ead = EanchorAreaDetail.吊岩盤;
                            break;
                        case 1:
                            ft[ rc, 0 ].Lines.AddText( "横ロープ" );
                            ead = EanchorAreaDetail.横岩盤;
                            break;
                        case 2:
                            ft[ rc, 0 ].Lines.AddText( "縦ロープ" );
                            ead = EanchorAreaDetail.縦岩盤;
                            break;
                    }
                    ft[ rc, 1 ].Lines.AddText( "岩盤用" );

                    // The same acting force feeds both Tv and the judgement, so the printed Tv is
                    // the one judged. It also matches the acting-force and angle tables of アンカ引抜力,
                    // which make the same call.
                    double 作用力 = prj.作用力( ead );
                    ft[ rc, 2 ].Lines.AddText( PmAnchorBolt.Tv.ToWord( ma.Tv( 作用力 ) ) );
                    ft[ rc, 2 ].Lines.Justifi = JustificationValues.Center;

                    ft[ rc, 3 ].Lines.AddText( PmAnchorBolt.Tpa.ToWord( ma.Tpa ) );
                    ft[ rc, 3 ].Lines.Justifi = JustificationValues.Center;

                    // Judge.ToWord only formats the result; the comparison is done by the anchor's
                    // 結果_引抜検討.
                    ft[ rc, 4 ].Lines.AddText( Judge.ToWord( ma.結果_引抜検討( 作用力 ) ) );
                    ft[ rc, 4 ].Lines.Justifi = JustificationValues.Center;
                    rc++;
                }
            }

            Table( ft );
        }
        
    }
}
