/*
 * Models a net as a grid of blocks and reports material quantities from it. Each block becomes a
 * 5×5 patch of cells, four cells per side, and neighbouring blocks share their edge cells. The
 * constructor stores the counts, rope and surface kinds, outer extensions and mesh flag, then
 * reBuild fills both grids in a fixed order: blocks and ropes, T grips, ClipS, ClipS-to-ClipL
 * conversion, optional mesh, then coils. Each step reads flags written by earlier ones. The public
 * length and count properties only scan the finished grids.
 */
using System;

namespace ElroRex.DalviVex.Rnet;

public class AreaRnet
{
    /// <summary>
    /// With the fixed gain of 4 cells per block, one block side is 2.0 long. For example, 2×3
    /// blocks give 9×13 cells, Height 4.0 and Width 6.0. They also give ExRopeNumberH = 3 and
    /// ExRopeNumberV = 4.
    /// </summary>
    public const double CELL_LENGTH = 0.5;

    /// <summary>
    /// Sized [m_numH, m_numW]. Only reBuild and fillMesh write it, so blocks start Normal and can
    /// later become Mesh.
    /// </summary>
    Eblock[,] m_blocks;                         // ブロック情報
    /// <summary>
    /// Sized [4·H+1, 4·W+1]. The extra row and column hold the far edge of the last block, so cell
    /// row 4·k is shared by block rows k-1 and k.
    /// </summary>
    CellRnet[,] m_cells;                        // セル情報

    public EFusetskRope Enumロープ種類 { get; private set; }
    public EFusetskSurface Enum表面処理 { get; private set; }
    /// <summary>
    /// Set only by the constructor. A negative count makes the array allocation in reBuild throw.
    /// CellToBlock and CheckCellMesh need at least one block in each direction, because they clamp
    /// to m_numH-1 or m_numW-1.
    /// </summary>
    int m_numH { get; set; }
    int m_numW { get; set; }
    /// <summary>
    /// Xl, Xr, Yt and Yb are extra lengths added to every outer rope. CountRopeH adds Xl+Xr per
    /// horizontal outer rope, and CountRopeV adds Yt+Yb per vertical one.
    /// </summary>
    public double Xl { get; private set; }
    public double Xr { get; private set; }
    public double Yt { get; private set; }
    public double Yb { get; private set; }
    /// <summary>
    /// Decides whether reBuild turns Normal blocks into Mesh. It also decides whether CountCoil
    /// reports anything at all.
    /// </summary>
    public bool IsUsedMesh { get; private set; }

    /// <summary>
    /// The grids exist only after reBuild runs. Every property and query below depends on the
    /// construction it does here.
    /// </summary>
    public AreaRnet(
        EFusetskRope ロープ種類, EFusetskSurface 表面処理,
        int h, int w, double xl, double xr, double yt, double yb, bool isUsedMesh)
    {
        Enumロープ種類 = ロープ種類;
        Enum表面処理 = 表面処理;
        m_numH = h;
        m_numW = w;
        Xl = xl;
        Xr = xr;
        Yt = yt;
        Yb = yb;
        IsUsedMesh = isUsedMesh;

        reBuild();
    }

    /// <summary>
    /// Maps the rope and surface pair to a net type. For example, φ14 with G gives B14G.
    /// </summary>
    public ERnetType Type
    {
        get
        {
            switch (Enumロープ種類)
            {
                case EFusetskRope.φ12:
                    switch (Enum表面処理)
                    {
                        case EFusetskSurface.ZA: return ERnetType.B12Z;
                        case EFusetskSurface.G: return ERnetType.B12G;
                        case EFusetskSurface.TF: return ERnetType.B12T;
                    }
                    break;

                case EFusetskRope.φ14:
                    switch (Enum表面処理)
                    {
                        case EFusetskSurface.ZA: return ERnetType.B14Z;
                        case EFusetskSurface.G: return ERnetType.B14G;
                        case EFusetskSurface.TF: return ERnetType.B14T;
                    }
                    break;
            }

            // Any other pairing ends here, including a surface outside ZA, G and TF.
            throw new Exception("ElroRex.CtRnet.Area.Type");
        }
    }

    // ブロック単位長さ(2m)
    public double BlockUnitLength { get { return CELL_LENGTH * blockToCellGain; } }

    // Block→Cell のゲイン
    int blockToCellGain { get { return RopeCou; } }
    // ロープ本数
    public int RopeCou { get { return 4; } }

    // ブロック数(H)
    public int BlockNumberH { get { return m_numH; } }
    // ブロック数(W)
    public int BlockNumberW { get { return m_numW; } }

    // セル数(H)
    public int CellNumberH { get { return m_numH * blockToCellGain + 1; } }
    // セル数(W)
    public int CellNumberW { get { return m_numW * blockToCellGain + 1; } }

    // 高さ
    public double Height { get { return m_numH * BlockUnitLength; } }
    // 幅
    public double Width { get { return m_numW * BlockUnitLength; } }

    // 外周のロープ本数(V)
    public int ExRopeNumberV { get { return BlockNumberW + 1; } }
    // 外周のロープ本数(H)
    public int ExRopeNumberH { get { return BlockNumberH + 1; } }

    // 変換 [Block→Cell]
    public (int y, int x) BlockToCell(int br, int bc)
    {
        // Gives the top-left cell of a block's patch. For example, block (1,2) maps to cell (4,8).
        int gain = blockToCellGain;

        return (br * gain, bc * gain);
    }

    // 変換 [Cell→Block]
    public (int br, int bc) CellToBlock(int r, int c)
    {
        int gain = blockToCellGain;

        // Integer division by 4, clamped to the last block. With m_numH = 2, cell row 7 gives 7/4
        // = 1, and the far edge row 8 gives 2, which is clamped to 1.
        int br = (r / gain < m_numH) ? r / gain : m_numH - 1;
        int bc = (c / gain < m_numW) ? c / gain : m_numW - 1;

        return (br, bc);
    }

    // 判定 [Blockが矩形内に存在するか判定する]
    public bool CheckBlockInside(int r, int c)
    {
        if (r < 0 || c < 0)
        {
            return false;
        }
        else if (r >= BlockNumberH || c >= BlockNumberW)
        {
            return false;
        }

        return true;
    }

    // 判定 [Cellが矩形内に存在するか判定する]
    public bool CheckCellInside(int r, int c)
    {
        if (r < 0 || c < 0)
        {
            return false;
        }
        else if (r >= CellNumberH || c >= CellNumberW)
        {
            return false;
        }

        return true;
    }

    // 判定 [Cellにメッシュが配置されているかチェック]
    public bool CheckCellMesh(int r, int c)
    {
        if (!CheckCellInside(r, c))         // 範囲外
        {
            return false;
        }

        (int br, int bc) = CellToBlock(r, c);
        // A cell first belongs to the block CellToBlock gives it. If that block is a mesh, the
        // cell counts as meshed.
        if (m_blocks[br, bc] == Eblock.Mesh)
        {
            return true;
        }

        int gain = blockToCellGain;
        // A cell on an inner block boundary also belongs to the block before it, so the search
        // steps left or up. Take a 2×2 grid: cell (1,4) maps to block (0,1), and if that is not a
        // mesh it checks (0,0). On a shared corner like (4,4) both steps apply, and only the
        // diagonal block (0,0) is checked. Far-edge cells are already clamped and do not step.
        if (c % gain == 0 && bc > 0 && c < CellNumberW && c < gain * m_numW)
        {
            bc--;
        }
        if (r % gain == 0 && br > 0 && r < CellNumberH && r < gain * m_numH)
        {
            br--;
        }
        return m_blocks[br, bc] == Eblock.Mesh;
    }

    // セルデータ参照
    public CellRnet Cell(int r, int c)
    {
        // Indexes the array directly with no range check. An index outside CellNumberH ×
        // CellNumberW throws IndexOutOfRangeException, so callers check CheckCellInside first.
        return m_cells[r, c];
    }

    // ブロックデータ参照
    public Eblock Block(int br, int bc)
    {
        return m_blocks[br, bc];
    }

    // ブロック面積
    public double BlockArea
    {
        get
        {
            // Counts blocks that are not None and multiplies by the block area 2.0 × 2.0. For
            // example, 6 present blocks give 24.0.
            int reduce = 0;
            for (int br = 0; br < m_numH; br++)
            {
                for (int bc = 0; bc < m_numW; bc++)
                {
                    if (m_blocks[br, bc] != Eblock.None)
                    {
                        reduce++;
                    }
                }
            }

            double len = CELL_LENGTH * blockToCellGain;
            return reduce * len * len;
        }
    }

    // ロープ長(V)
    public double CountRopeV
    {
        get
        {
            double len = 0d;
            int gain = RopeCou;

            // Here r walks cell columns, since CellNumberW bounds it. Columns at multiples of 4
            // are the main vertical ropes, and countRope walks each one from row 0 downward.
            for (int r = 0; r < CellNumberW; r++)
            {
                if (r % gain == 0)
                {
                    len += countRope(r, 0, 0, 1, Eparts.RopeV);
                }
            }

            // Each of the W+1 outer vertical ropes gets Yt+Yb added. With W = 2, Yt = 2.0 and Yb =
            // 0.5, that adds 2.5 × 3 = 7.5.
            double exLen = (Yt + Yb) * ExRopeNumberV;

            return len + exLen;
        }
    }

    // ロープ長(V-Sub)
    public double CountSubRopeV
    {
        get
        {
            double len = 0d;
            int gain = RopeCou;

            for (int r = 0; r < CellNumberW; r++)
            {
                // Only the columns between main ropes count here, and no outer extension is added.
                if (r % gain != 0)
                {
                    len += countRope(r, 0, 0, 1, Eparts.RopeV);
                }
            }

            return len;
        }
    }

    // ロープ長(H)
    public double CountRopeH
    {
        get
        {
            double len = 0d;
            int gain = RopeCou;

            // Rows at multiples of 4 are the main horizontal ropes, and each is walked from column
            // 0 to the right.
            for (int r = 0; r < CellNumberH; r++)
            {
                if (r % gain == 0)
                {
                    len += countRope(0, r, 1, 0, Eparts.RopeH);
                }
            }

            // Each of the H+1 outer horizontal ropes gets Xl+Xr added.
            double exLen = (Xl + Xr) * ExRopeNumberH;

            return len + exLen;
        }
    }

    // ロープ長(H-Sub)
    public double CountSubRopeH
    {
        get
        {
            double len = 0d;
            int gain = RopeCou;

            for (int r = 0; r < CellNumberH; r++)
            {
                // Only rows between main ropes count, again with no outer extension.
                if (r % gain != 0)
                {
                    len += countRope(0, r, 1, 0, Eparts.RopeH);
                }
            }

            return len;
        }
    }

    // Tグリップ数(Main)
    public int CountTgripM
    {
        get
        {
            int gain = RopeCou;
            int count = 0;

            // Counts horizontal grips on main rows and vertical grips on main columns. A cell
            // flagged for both is counted twice.
            for (int r = 0; r < CellNumberH; r++)
            {
                for (int c = 0; c < CellNumberW; c++)
                {
                    if (Cell(r, c).IsTgripH && (r % gain) == 0)
                    {
                        count++;
                    }
                    if (Cell(r, c).IsTgripV && (c % gain) == 0)
                    {
                        count++;
                    }
                }
            }

            // Adds two per outer rope in each direction. For H = 2 and W = 3, that is 3×2 + 4×2 =
            // 14, the same figure CountAnchorA returns.
            count = count + (ExRopeNumberH * 2) + (ExRopeNumberV * 2);

            return count;
        }
    }

    // Tグリップ数(Sub)
    public int CountTgripS
    {
        get
        {
            int gain = RopeCou;
            int count = 0;

            // This is the complement of CountTgripM: grips off the main rows and columns, with no
            // perimeter addition.
            for (int r = 0; r < CellNumberH; r++)
            {
                for (int c = 0; c < CellNumberW; c++)
                {
                    if (Cell(r, c).IsTgripH && (r % gain) != 0)
                    {
                        count++;
                    }
                    if (Cell(r, c).IsTgripV && (c % gain) != 0)
                    {
                        count++;
                    }
                }
            }

            return count;
        }
    }

    // アンカー金物数(A)
    public int CountAnchorA
    {
        // Two anchors per outer rope, one at each end, so the result depends only on the block
        // counts and not on the cell grid.
        get { return (ExRopeNumberH * 2) + (ExRopeNumberV * 2); }
    }

    // アンカー金物数(B)
    public int CountAnchorB
    {
        get
        {
            int count = 0;
            // Counts cells flagged as AnchorB, once per cell however many writes reached it.
            for (int r = 0; r < CellNumberH; r++)
            {
                for (int c = 0; c < CellNumberW; c++)
                {
                    if (Cell(r, c).IsAnchorB)
                    {
                        count++;
                    }
                }
            }

            return count;
        }
    }

    // 存在数 [クロスグリップ]
    public int CountCrossGrip
    {
        // countScan counts cells, not writes. A cell shared by neighbouring blocks counts once for
        // a part.
        get { return countScan(Eparts.CrossGrip); }
    }

    // 存在数 [クロスアンカー＋グリップ]
    public int CountCrossAnchorGrip
    {
        get { return countScan(Eparts.CrossAnchorGrip); }
    }

    // 存在数 [ClipL]
    public int CountClipL
    {
        get { return countScan(Eparts.ClipL); }
    }

    // 存在数 [ClipS]
    public int CountClipS
    {
        get { return countScan(Eparts.ClipS); }
    }

    // メッシュ枚数 (4m/1枚)
    public double CountMesh
    {
        get
        {
            // Counts only Mesh blocks. None, Normal and any other value are skipped by continue.
            int cou = 0;
            for (int br = 0; br < BlockNumberH; br++)
            {
                for (int bc = 0; bc < BlockNumberW; bc++)
                {
                    switch (m_blocks[br, bc])
                    {
                        case Eblock.None:
                        case Eblock.Normal:
                            continue;

                        case Eblock.Mesh:
                            break;

                        default:
                            continue;
                    }

                    cou++;
                }
            }

            // 4 per mesh block equals one block's area, 2.0 × 2.0, so 3 mesh blocks give 12. The
            // int result is widened to double.
            return (cou * 4);
        }
    }

    // スパイラル(Φ4)
    public int CountCoil
    {
        get
        {
            // Without mesh it reports zero even if coil flags were set.
            if (IsUsedMesh == false)
            {
                return 0;
            }

            // A cell carrying several coil parts counts once for each kind.
            int cou1 = countScan(Eparts.CoilH);
            int cou2 = countScan(Eparts.CoilV);
            int cou3 = countScan(Eparts.CoilR);
            int cou4 = countScan(Eparts.CoilD);

            return cou1 + cou2 + cou3 + cou4;
        }
    }

    // ------------------------------------------------ private methods.

    // 再構築
    void reBuild()
    {
        // Blocks start as Normal so that writeBlocks expands every one of them into cells.
        m_blocks = new Eblock[m_numH, m_numW];
        for (int br = 0; br < BlockNumberH; br++)
        {
            for (int bc = 0; bc < BlockNumberW; bc++)
            {
                m_blocks[br, bc] = Eblock.Normal;
            }
        }
        m_cells = new CellRnet[CellNumberH, CellNumberW];
        for (int r = 0; r < CellNumberH; r++)
        {
            for (int c = 0; c < CellNumberW; c++)
            {
                m_cells[r, c] = new CellRnet();
            }
        }

        // The order matters. writeTgrip reads the Block and CrossGrip flags set by writeBlocks,
        // and replaceToClipL converts only the ClipS parts that writeClipS has just added.
        writeBlocks();
        writeTgrip();
        writeClipS();
        replaceToClipL();
        if (IsUsedMesh)
        {
            // This must run before writeCoil, which places coils only on Mesh blocks. Without it
            // no coils are written.
            fillMesh();
        }
        writeCoil();
    }

    // メッシュを敷き詰めて書き換え
    public void fillMesh()
    {
        // Only Normal blocks change. The cell grid is not touched, so calling this after
        // construction changes CountMesh and BlockArea but adds no coils.
        for (int br = 0; br < m_numH; br++)
        {
            for (int bc = 0; bc < m_numW; bc++)
            {
                if (m_blocks[br, bc] == Eblock.Normal)
                {
                    m_blocks[br, bc] = Eblock.Mesh;
                }
            }
        }
    }

    // Blockを展開して書き込む
    public void writeBlocks()
    {
        int oy;
        int ox;

        // Blocks in the first and last block row are flagged so that writeBlockB leaves out their
        // corner AnchorB parts.
        for (int br = 0; br < BlockNumberH; br++)
        {
            // TopとBottomは対称設定
            bool flgTopB = (br == 0) || (br == BlockNumberH - 1);

            for (int bc = 0; bc < BlockNumberW; bc++)
            {
                // ブロックがあれば書き込む
                if (Block(br, bc) != Eblock.None)
                {
                    (int r, int c) = BlockToCell(br, bc);

                    writeBlockB(r, c, flgTopB);
                }
            }
        }

        // top - 1
        oy = 0;
        // The loop runs bc up to BlockNumberW inclusive, to reach the right edge. With W = 3,
        // cells (0,0), (0,4), (0,8) and (0,12) get CrossGrip.
        for (int bc = 0; bc <= BlockNumberW; bc++)
        {
            ox = BlockToCell(oy, bc).x;
            m_cells[0, ox].WriteParts(Eparts.CrossGrip);
        }

        // bottom - 1
        oy = BlockNumberH - 1;
        // Only the x of BlockToCell is used, which is bc·4. It removes the CrossAnchorGrip that
        // writeBlockB put on the bottom corners of the last block row.
        for (int bc = 0; bc <= BlockNumberW; bc++)
        {
            ox = BlockToCell(oy + 1, bc).x;
            m_cells[CellNumberH - 1, ox].RemoveParts(Eparts.CrossAnchorGrip);
        }

        // 高さ2m(=1Block)の特別処理
        // AnchorB/2番目の位置
        oy = 1;
        // With exactly 2 block rows both rows count as top or bottom, so writeBlockB wrote no
        // AnchorB. This puts AnchorB on the shared middle row 4 at each main column.
        if (BlockNumberH == 2)
        {
            for (int bc = 0; bc <= BlockNumberW; bc++)
            {
                (int r, int c) = BlockToCell(oy, bc);
                m_cells[r, c].WriteParts(Eparts.AnchorB);
            }
        }
    }

    // Tグリップ描画
    void writeTgrip()
    {
        // Each row is scanned from both ends and each column from both ends. writeTgripSub takes
        // (x, y, dx, dy), so the column x comes first.
        for (int r = 0; r < CellNumberH; r++)
        {
            // 左から 右方向
            writeTgripSub(0, r, 1, 0);

            // 右から 左方向
            writeTgripSub(CellNumberW - 1, r, -1, 0);
        }

        for (int c = 0; c < CellNumberW; c++)
        {
            // 上から 下方向
            writeTgripSub(c, 0, 0, 1);

            // 下から 上方向
            writeTgripSub(c, CellNumberH - 1, 0, -1);
        }
    }

    // ClipS→ClipLに変換
    void replaceToClipL()
    {
        // Surfaces other than ZA, G and TF get no ClipL conversion.
        switch (Enum表面処理)
        {
            case EFusetskSurface.ZA:
            case EFusetskSurface.G:
                // Converts the ring of cells one step inside the border: row 1 and column 1 from
                // (1,1), column CellNumberW-2 and row CellNumberH-2. Then it converts main-column
                // cells on the bottom row.
                replaceToClipLgza();
                break;

            case EFusetskSurface.TF:
                // TF first applies the ZA/G conversion, then adds a second ring two steps inside
                // the border.
                replaceToClipLtf();
                break;
        }
    }

    // ClipS→ClipLに変換(GZA)
    void replaceToClipLgza()
    {
        // 外周部位
        // ・外周左列 Y(1) 到達まで
        replaceToClipLline(1, 1, 1, 0);
        // ・外周上行 X(1) 到達まで
        replaceToClipLline(1, 1, 0, 1);
        // ・外周右列 Y(1) 到達まで
        replaceToClipLline(CellNumberW - 2, 1, 0, 1);
        // ・外周下列 X(1) 到達まで
        replaceToClipLline(1, CellNumberH - 2, 1, 0);

        // 外周下行の DROP防止対応(dnet-27)
        for (int c = 0; c < CellNumberW; c += RopeCou)
        {
            // Bottom-row cells at main columns lie on a row that is a multiple of 4.
            // replaceToClipLline would skip them, so they are converted here without that filter.
            if (Cell(CellNumberH - 1, c).IsOn(Eparts.ClipS))
            {
                Cell(CellNumberH - 1, c).RemoveParts(Eparts.ClipS);
                Cell(CellNumberH - 1, c).WriteParts(Eparts.ClipL);
            }
        }       
    }

    // ClipS→ClipLに変換(TF)
    void replaceToClipLtf()
    {
        // After that, row 2 and column 2 are walked from (2,2), column CellNumberW-3 from row 1,
        // and row CellNumberH-3 from column 1.
        replaceToClipLgza();

        // 外周部位
        // ・外周左列 Y(2) 到達まで
        replaceToClipLline(2, 2, 1, 0);
        // ・外周上行 X(2) 到達まで
        replaceToClipLline(2, 2, 0, 1);
        // ・外周右列 Y(1) 到達まで
        replaceToClipLline(CellNumberW - 3, 1, 0, 1);
        // ・外周下列 X(1) 到達まで
        replaceToClipLline(1, CellNumberH - 3, 1, 0);

        // 外周下行の DROP防止対応(dnet-27)
        for (int c = RopeCou; c < CellNumberW - RopeCou; c += RopeCou)
        {
            // Only interior main columns count here, skipping the first and last. With W = 3 (13
            // columns), c is 4 and 8 on row CellNumberH-2.
            if (Cell(CellNumberH - 2, c).IsOn(Eparts.ClipS))
            {
                Cell(CellNumberH - 2, c).RemoveParts(Eparts.ClipS);
                Cell(CellNumberH - 2, c).WriteParts(Eparts.ClipL);
            }
        }
    }

    // ClipS→ClipLに変換(直線部位)
    void replaceToClipLline(int sx, int sy, int ax, int ay)
    {
        // Walks from (sx,sy) in steps of (ax,ay) until it leaves the grid. The x argument comes
        // first.
        for (int x = sx, y = sy;
            CheckCellInside(y, x);
            x += ax, y += ay)
        {
            // Only ClipS cells off every main line change. For example, (5,6) is converted, but
            // (4,6) and (5,8) keep ClipS.
            if (Cell(y, x).IsOn(Eparts.ClipS)
                && (x % RopeCou != 0)
                && (y % RopeCou != 0))
            {
                Cell(y, x).RemoveParts(Eparts.ClipS);
                Cell(y, x).WriteParts(Eparts.ClipL);
            }
        }
    }

    // ClipS付加
    void writeClipS()
    {
        // Adds ClipS wherever the cell reports IsClipSadd, as set up by the earlier block and grip
        // steps.
        for (int r = 0; r < CellNumberH; r++)
        {
            for (int c = 0; c < CellNumberW; c++)
            {
                if (m_cells[r, c].IsClipSadd)
                {
                    m_cells[r, c].WriteParts(Eparts.ClipS);
                }
            }
        }
    }

    // Coil付加
    void writeCoil()
    {
        // The patch of each mesh block begins at BlockToCell(br,bc). Adjacent mesh blocks share
        // edge cells, so those cells are written by both.
        for (int br = 0; br < BlockNumberH; br++)
        {
            for (int bc = 0; bc < BlockNumberW; bc++)
            {
                if (Block(br, bc) == Eblock.Mesh)
                {
                    (int r, int c) = BlockToCell(br, bc);
                    // Corners get both CoilH and CoilV. Top and bottom mid-edges (x = c+2) get
                    // CoilH, and left and right mid-edges (y = r+2) get CoilV. Four cells around
                    // the centre get CoilH above and below it and CoilV left and right of it.
                    int y;
                    int x;

                    // 基準点
                    y = r;
                    x = c;

                    // (0,0)
                    m_cells[y, x].WriteParts(Eparts.CoilH);
                    m_cells[y, x].WriteParts(Eparts.CoilV);

                    // (0,4)
                    y = r + 4;
                    m_cells[y, x].WriteParts(Eparts.CoilH);
                    m_cells[y, x].WriteParts(Eparts.CoilV);

                    // (4,4)
                    x = c + 4;
                    m_cells[y, x].WriteParts(Eparts.CoilH);
                    m_cells[y, x].WriteParts(Eparts.CoilV);

                    // (4,0)
                    y = r;
                    m_cells[y, x].WriteParts(Eparts.CoilH);
                    m_cells[y, x].WriteParts(Eparts.CoilV);

                    // (0,2)
                    y = r;
                    x = c + 2;
                    m_cells[y, x].WriteParts(Eparts.CoilH);

                    // (4,2)
                    y = r + 4;
                    x = c + 2;
                    m_cells[y, x].WriteParts(Eparts.CoilH);

                    // (2,0)
                    y = r + 2;
                    x = c;
                    m_cells[y, x].WriteParts(Eparts.CoilV);

                    // (2,4)
                    y = r + 2;
                    x = c + 4;
                    m_cells[y, x].WriteParts(Eparts.CoilV);

                    // 中心
                    // (2,2)
                    y = r + 1;
                    x = c + 2;
                    m_cells[y, x].WriteParts(Eparts.CoilH);

                    // (2,2)
                    y = r + 2;
                    x = c + 1;
                    m_cells[y, x].WriteParts(Eparts.CoilV);

                    // (2,2)
                    y = r + 2;
                    x = c + 3;
                    m_cells[y, x].WriteParts(Eparts.CoilV);

                    // (2,2)
                    y = r + 3;
                    x = c + 2;
                    m_cells[y, x].WriteParts(Eparts.CoilH);
                }
            }
        }
    }

    // Blockを書き込む
    void writeBlockB(int oy, int ox, bool flgTopAndBottom)
    {
        // Writes a 5×5 patch from (oy,ox), and every cell gets Block, RopeH and RopeV. The four
        // corners get AnchorB unless flgTopAndBottom is set. The two bottom corners at row oy+4
        // also get CrossAnchorGrip.
        int ay;
        int ax;

        // (0:0)
        ay = 0;
        ax = 0;
        m_cells[oy + ay, ox + ax].WriteParts(Eparts.Block);
        if (!flgTopAndBottom)
        {
            m_cells[oy + ay, ox + ax].WriteParts(Eparts.AnchorB);
        }
        m_cells[oy + ay, ox + ax].WriteParts(Eparts.RopeH);
        m_cells[oy + ay, ox + ax].WriteParts(Eparts.RopeV);

        // (0:1〜3)
        for (ax = 1; ax <= 3; ax++)
        {
            m_cells[oy + ay, ox + ax].WriteParts(Eparts.Block);
            m_cells[oy + ay, ox + ax].WriteParts(Eparts.RopeH);
            m_cells[oy + ay, ox + ax].WriteParts(Eparts.RopeV);
        }

        // (0:4)
        ax = 4;
        m_cells[oy + ay, ox + ax].WriteParts(Eparts.Block);
        if (!flgTopAndBottom)
        {
            m_cells[oy + ay, ox + ax].WriteParts(Eparts.AnchorB);
        }
        m_cells[oy + ay, ox + ax].WriteParts(Eparts.RopeH);
        m_cells[oy + ay, ox + ax].WriteParts(Eparts.RopeV);

        // (1:0〜3)
        for (ay = 1; ay <= 3; ay++)
        {
            // (x:0)
            ax = 0;
            m_cells[oy + ay, ox + ax].WriteParts(Eparts.Block);
            m_cells[oy + ay, ox + ax].WriteParts(Eparts.RopeH);
            m_cells[oy + ay, ox + ax].WriteParts(Eparts.RopeV);

            // (x:1〜3)
            for (ax = 1; ax <= 3; ax++)
            {
                m_cells[oy + ay, ox + ax].WriteParts(Eparts.Block);
                m_cells[oy + ay, ox + ax].WriteParts(Eparts.RopeH);
                m_cells[oy + ay, ox + ax].WriteParts(Eparts.RopeV);
            }

            // (x:4)
            ax = 4;
            m_cells[oy + ay, ox + ax].WriteParts(Eparts.Block);
            m_cells[oy + ay, ox + ax].WriteParts(Eparts.RopeH);
            m_cells[oy + ay, ox + ax].WriteParts(Eparts.RopeV);
        }
        
        // (4:0)
        ay = 4;
        ax = 0;
        m_cells[oy + ay, ox + ax].WriteParts(Eparts.Block);
        // The bottom corners of the last block row later lose this part in writeBlocks.
        m_cells[oy + ay, ox + ax].WriteParts(Eparts.CrossAnchorGrip);
        if (!flgTopAndBottom)
        {
            m_cells[oy + ay, ox + ax].WriteParts(Eparts.AnchorB);
        }
        m_cells[oy + ay, ox + ax].WriteParts(Eparts.RopeH);
        m_cells[oy + ay, ox + ax].WriteParts(Eparts.RopeV);


        // (4:1〜3)
        for (ax = 1; ax <= 3; ax++)
        {
            m_cells[oy + ay, ox + ax].WriteParts(Eparts.Block);
            m_cells[oy + ay, ox + ax].WriteParts(Eparts.RopeH);
            m_cells[oy + ay, ox + ax].WriteParts(Eparts.RopeV);
        }

        // (4:4)
        ax = 4;
        m_cells[oy + ay, ox + ax].WriteParts(Eparts.Block);
        m_cells[oy + ay, ox + ax].WriteParts(Eparts.CrossAnchorGrip);
        if (!flgTopAndBottom)
        {
            m_cells[oy + ay, ox + ax].WriteParts(Eparts.AnchorB);
        }
        m_cells[oy + ay, ox + ax].WriteParts(Eparts.RopeH);
        m_cells[oy + ay, ox + ax].WriteParts(Eparts.RopeV);
    }

    // Tグリップ描画(Sub Line)
    void writeTgripSub(int ox, int oy, int ax, int ay)
    {
        // Because flgPre starts false, a block cell at the start of the line qualifies. After that
        // only cells where a block run begins after a non-block cell qualify, and at least one
        // more cell must lie inside the grid.
        bool flgPre = false;

        while (CheckCellInside(oy, ox))     // 範囲外になるまで
        {
            bool flgBlock = m_cells[oy, ox].IsBlock;

            if (flgBlock && !flgPre && CheckCellInside(oy + ay, ox + ax))
            {
                // Tグリップ描画
                if (ax == 1)
                {
                    // Direction picks the part: ax 1 gives TgripHR, ax -1 gives TgripHL, ay 1
                    // gives TgripVD and ay -1 gives TgripVU. CrossGrip cells and cells on a main
                    // line are skipped, so a horizontal scan of row 4 writes nothing.
                    if (!m_cells[oy, ox].IsCrossGrip && (oy % RopeCou != 0))
                    {
                        m_cells[oy, ox].WriteParts(Eparts.TgripHR);
                    }
                }
                else if (ax == -1)
                {
                    if (!m_cells[oy, ox].IsCrossGrip && (oy % RopeCou != 0))
                    {
                        m_cells[oy, ox].WriteParts(Eparts.TgripHL);
                    }
                }
                else if (ay == 1)
                {
                    if (!m_cells[oy, ox].IsCrossGrip && (ox % RopeCou != 0))
                    {
                        m_cells[oy, ox].WriteParts(Eparts.TgripVD);
                    }
                }
                else if (ay == -1)
                {
                    if (!m_cells[oy, ox].IsCrossGrip && (ox % RopeCou != 0))
                    {
                        m_cells[oy, ox].WriteParts(Eparts.TgripVU);
                    }
                }
            }

            flgPre = flgBlock;
            ox += ax;
            oy += ay;
        }
    }

    // ClipL描画(Sub Line)
    void writeClipLSub(int ox, int oy, int ax, int ay)
    {
        // ZA and G choose a routine by rope diameter, while TF uses one routine for both. Any
        // other surface writes nothing.
        switch (Enum表面処理)
        {
            case EFusetskSurface.ZA:
            case EFusetskSurface.G:
                switch (Enumロープ種類)
                {
                    case EFusetskRope.φ12:
                        writeClipLSub12(ox, oy, ax, ay);
                        break;

                    case EFusetskRope.φ14:
                        writeClipLSub14(ox, oy, ax, ay);
                        break;
                }
                break;

            case EFusetskSurface.TF:
                writeClipLSubTF(ox, oy, ax, ay);
                break;
        }
    }

    // ClipL描画(Sub Line/Φ12)
    void writeClipLSub12(int ox, int oy, int ax, int ay)
    {
        // At each qualifying run start, ClipL goes on the next cell along the line, not on the
        // block cell itself.
        bool flgPre = false;

        while (CheckCellInside(oy, ox))     // 範囲外になるまで
        {
            bool flgBlock = m_cells[oy, ox].IsBlock;

            if (flgBlock && !flgPre && CheckCellInside(oy + ay, ox + ax))
            {
                // ClipL 描画
                m_cells[oy + ay, ox + ax].WriteParts(Eparts.ClipL);
            }

            flgPre = flgBlock;
            ox += ax;
            oy += ay;
        }
    }

    // ClipL描画(Sub Line/Φ14)
    void writeClipLSub14(int ox, int oy, int ax, int ay)
    {
        bool flgPre = false;

        while (CheckCellInside(oy, ox))     // 範囲外になるまで
        {
            bool flgBlock = m_cells[oy, ox].IsBlock;

            if (flgBlock && !flgPre && CheckCellInside(oy + ay, ox + ax))
            {
                // ClipL 描画
                m_cells[oy + ay, ox + ax].WriteParts(Eparts.ClipL);

                // アンカー部位がある場合、２個隣も ClipL を配置
                (int x1, int y1) = (ox + ax + ax, oy + ay + ay);
                (int x2, int y2) = (ox + ax + ax + ax, oy + ay + ay + ay);

                // Two cells ahead also gets ClipL when the start cell or the cell three ahead
                // carries AnchorB. Those cells are indexed with no range check, so at least three
                // more cells must lie inside the grid.
                if (m_cells[oy, ox].IsAnchorB)
                {
                    m_cells[y1, x1].WriteParts(Eparts.ClipL);
                }
                else if (m_cells[y2, x2].IsAnchorB)
                {
                    m_cells[y1, x1].WriteParts(Eparts.ClipL);
                }
            }

            flgPre = flgBlock;
            ox += ax;
            oy += ay;
        }
    }

    // ClipL描画(Sub Line/TF)
    void writeClipLSubTF(int ox, int oy, int ax, int ay)
    {
        bool flgPre = false;

        while (CheckCellInside(oy, ox))     // 範囲外になるまで
        {
            bool flgBlock = m_cells[oy, ox].IsBlock;

            if (flgBlock && !flgPre && CheckCellInside(oy + ay, ox + ax))
            {
                // ClipL 描画
                m_cells[oy + ay, ox + ax].WriteParts(Eparts.ClipL);

                // アンカー部位がない場合、２個隣も ClipL を配置
                (int x, int y) = (ox + ax + ax, oy + ay + ay);
                // Two cells ahead gets ClipL unless that cell carries AnchorB. It is indexed with
                // no range check, so two more cells must lie inside the grid.
                if (!m_cells[y, x].IsAnchorB)
                {
                    m_cells[y, x].WriteParts(Eparts.ClipL);
                }
            }

            flgPre = flgBlock;
            ox += ax;
            oy += ay;
        }
    }

    // 存在チェック 
    bool checkExist(int x, int y, Eparts part)
    {
        // Takes x before y. Cells outside the grid or outside any block count as absent, which is
        // what marks the ends of a rope in countRope.
        if (!CheckCellInside(y, x))
        {
            return false;
        }

        CellRnet cell = m_cells[y, x];

        if (!cell.IsBlock)
        {
            return false;
        }

        return cell.IsOn(part);
    }

    // 延長の計算
    double countRope(int ox, int oy, int ax, int ay, Eparts part)
    {
        double len = 0d;

        while (CheckCellInside(oy, ox))
        {
            if (checkExist(ox, oy, part))
            {
                // Each present cell adds 0.5, and a cell at either end of a run gives back 0.25. A
                // main column 9 cells tall gives 4.5 − 0.25 − 0.25 = 4.0, the Height of 2 blocks.
                len += 0.5d;

                // 始線端？
                if (!checkExist(ox - ax, oy - ay, part))
                {
                    // Because of else-if, an isolated single cell loses only 0.25 and contributes
                    // 0.25.
                    len -= 0.25d;
                }
                // 終線端？
                else if (!checkExist(ox + ax, oy + ay, part))
                {
                    len -= 0.25d;
                }
            }

            ox += ax;
            oy += ay;
        }

        return len;
    }

    // 存在数の調査
    int countScan(Eparts part)
    {
        // Scans every cell once, so a part written many times on the same cell still counts as
        // one.
        int cou = 0;
        for (int r = 0; r < CellNumberH; r++)
        {
            for (int c = 0; c < CellNumberW; c++)
            {
                if (Cell(r, c).IsOn(part))
                {
                    cou++;
                }
            }
        }

        return cou;
    }
}
