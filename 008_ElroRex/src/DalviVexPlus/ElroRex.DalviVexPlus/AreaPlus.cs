/*
 * Models a rectangular area as a grid of H × W blocks overlaid by a finer grid of cells, writes
 * the parts each cell carries, and derives counts and lengths from them. The constructor stores
 * the kind, rope and surface values and calls reBuild. reBuild marks every block Normal, fills the
 * cell grid, then writes block cells, Tgrip parts, ClipL and ClipS, optional mesh and coils. Later
 * steps read state that earlier ones leave, so that order matters. Neighbouring blocks share their
 * edge row and column of cells. The count properties rescan m_blocks or m_cells on every read.
 */
using System;

namespace ElroRex.DalviVex.Plus
{
	public class AreaPlus
	{
		public EPlusKind Kind { get; private set; }
		public EFusetskRope Enumロープ種類 { get; private set; }
		public EFusetskSurface Enum表面処理 { get; private set; }

		/// <summary>
		/// Block counts per side. They are private and set only in the constructor, so the grid
		/// size is fixed once built.
		/// </summary>
		private int m_numH { get; set; }
		private int m_numW { get; set; }

		/// <summary>
		/// m_blocks holds one state per block (m_numH × m_numW). m_cells holds one CellPlus per
		/// grid point, CellNumberH × CellNumberW, one more row and column than blocks times
		/// blockToCellGain.
		/// </summary>
		Eblock[,] m_blocks;
		CellPlus[,] m_cells;

		/// <summary>
		/// When true, reBuild turns every Normal block into Mesh before coils are written.
		/// </summary>
		public bool IsUsedMesh { get; private set; }

		/// <summary>
		/// Every setter is private, so the layout reBuild creates here stays consistent with these
		/// values.
		/// </summary>
		public AreaPlus(EPlusKind ロープ間隔,
			EFusetskRope ロープ種類,
			EFusetskSurface 表面処理,
			int H, int W,
			bool isUsedMesh)
		{
			Kind = ロープ間隔;
			Enumロープ種類 = ロープ種類;
			Enum表面処理 = 表面処理;
			m_numH = H;
			m_numW = W;
			IsUsedMesh = isUsedMesh;
			reBuild();
		}
		public const double CELL_LENGTH = 0.5;

		#region public property
		/// <summary>
		/// Throws for any Kind other than A or B, whereas BlockUnitLength, blockToCellGain and
		/// RopeCou fall back to the B values.
		/// </summary>
		public double InterRope
		{
			get
			{
				switch (Kind)
				{
					case EPlusKind.A: return 3.0;
					case EPlusKind.B: return 2.0;
					default: throw new Exception("AreaPlus.InterRope");
				}
			}
		}
		/// <summary>
		/// Picks one of twelve EPlusType values from Kind, rope and surface. Any combination
		/// outside A/B × φ12/φ14 × ZA/G/TF breaks out of the switches and reaches the throw.
		/// </summary>
		public EPlusType Type
		{
			get
			{
				switch (Kind)
				{
					case EPlusKind.A:
						switch (Enumロープ種類)
						{
							case EFusetskRope.φ12:
								switch (Enum表面処理)
								{
									case EFusetskSurface.ZA: return EPlusType.A12Z;
									case EFusetskSurface.G: return EPlusType.A12G;
									case EFusetskSurface.TF: return EPlusType.A12T;
								}
								break;
							case EFusetskRope.φ14:
								switch (Enum表面処理)
								{
									case EFusetskSurface.ZA: return EPlusType.A14Z;
									case EFusetskSurface.G: return EPlusType.A14G;
									case EFusetskSurface.TF: return EPlusType.A14T;
								}
								break;
						}
						break;
					case EPlusKind.B:
						switch (Enumロープ種類)
						{
							case EFusetskRope.φ12:
								switch (Enum表面処理)
								{
									case EFusetskSurface.ZA: return EPlusType.B12Z;
									case EFusetskSurface.G: return EPlusType.B12G;
									case EFusetskSurface.TF: return EPlusType.B12T;
								}
								break;
							case EFusetskRope.φ14:
								switch (Enum表面処理)
								{
									case EFusetskSurface.ZA: return EPlusType.B14Z;
									case EFusetskSurface.G: return EPlusType.B14G;
									case EFusetskSurface.TF: return EPlusType.B14T;
								}
								break;
						}
						break;
				}
				throw new Exception("ElroRex.CtPlus.Area.Type");
			}
		}

		public double BlockUnitLength
		{
			get
			{
				switch (Kind)
				{
					case EPlusKind.A: return 3.0;
					default: return 2.0;
				}
			}
		}

		/// <summary>
		/// Cells per block side, equal to BlockUnitLength / CELL_LENGTH: 3.0 / 0.5 = 6 for A, 2.0 /
		/// 0.5 = 4 otherwise.
		/// </summary>
		int blockToCellGain
		{
			get
			{
				switch (Kind)
				{
					case EPlusKind.A: return 6;
					default: return 4;
				}
			}
		}

		/// <summary>
		/// Spacing in cell indices that the count properties use to split lines into main ones
		/// (index divisible by RopeCou) and sub ones.
		/// </summary>
		public int RopeCou
		{
			get
			{
				switch (Kind)
				{
					case EPlusKind.A: return 3;
					default: return 2;
				}
			}
		}

		public int BlockNumberH { get { return m_numH; } }
		public int BlockNumberW { get { return m_numW; } }
		/// <summary>
		/// Cell counts are grid points, not spans: kind A with H = 2 has 2 × 6 + 1 = 13 cell rows,
		/// indices 0 to 12.
		/// </summary>
		public int CellNumberH { get { return m_numH * blockToCellGain + 1; } }
		public int CellNumberW { get { return m_numW * blockToCellGain + 1; } }

		public double Height { get { return (m_numH * BlockUnitLength); } }
		public double Width { get { return (m_numW * BlockUnitLength); } }

		#endregion public property

		#region confirm
		/// <summary>
		/// Returns the cell at a block's top-left corner. The block spans u + 1 cells per side, so
		/// kind A block 1 covers cells 6 to 12 and shares cell 6 with block 0.
		/// </summary>
		public (int cellR, int cellC) BlockToCell(int br, int bc)
		{
			var u = blockToCellGain;
			return (br * u, bc * u);
		}

		/// <summary>
		/// Integer division maps a cell to its block, so a cell on a shared edge belongs to the
		/// later block. The last row or column has no later block and is clamped: kind A with
		/// m_numH = 2 maps r = 6 to block 1 and r = 12 to 2, clamped to 1.
		/// </summary>
		public (int blockR, int blockC) CellToBlock(int r, int c)
		{
			var u = blockToCellGain;
			int blockR = (r / u < m_numH) ? r / u : m_numH - 1;
			int blockC = (c / u < m_numW) ? c / u : m_numW - 1;
			return (blockR, blockC);
		}

		public bool CheckBlockInside(int r, int c)
		{
			if (r < 0 || c < 0) return false;
			if (r >= BlockNumberH || c >= BlockNumberW) return false;
			return true;
		}

		public bool CheckCellInside(int r, int c)
		{
			if (r < 0 || c < 0) return false;
			if (r >= CellNumberH || c >= CellNumberW) return false;
			return true;
		}

		/// <summary>
		/// A cell counts as mesh when its own block is Mesh or, for a cell on a block edge, the
		/// block before it is. When both r and c sit on boundaries, both indices step back before
		/// the second test, so a corner cell checks its own block and then only the diagonal block
		/// up and to the left.
		/// </summary>
		public bool CheckCellMesh(int r, int c)
		{
			if (!CheckCellInside(r, c)) return false;
			var (blockR, blockC) = CellToBlock(r, c);
			if (m_blocks[blockR, blockC] == Eblock.Mesh) return true;
			var u = blockToCellGain;
			// The c < u * m_numW test leaves the last column alone, since CellToBlock already
			// mapped it to the last block.
			if (c % u == 0 && blockC > 0 && c < CellNumberW && c < u * m_numW) blockC--;
			if (r % u == 0 && blockR > 0 && r < CellNumberH && r < u * m_numH) blockR--;
			return m_blocks[blockR, blockC] == Eblock.Mesh;
		}

		/// <summary>
		/// No bounds check: indices outside the cell grid throw IndexOutOfRangeException.
		/// </summary>
		public CellPlus Cell(int r, int c) => m_cells[r, c];

		#endregion confirm

		#region set and get
		public Eblock Block(int br, int bc) => m_blocks[br, bc];

		#endregion set and get

		#region count
		/// <summary>
		/// Area of every block that is not None; six kind A blocks give 6 × 3.0 × 3.0 = 54.
		/// </summary>
		public double BlockArea
		{
			get
			{
				int count = 0;
				for (int r = 0; r < m_numH; r++)
					for (int c = 0; c < m_numW; c++)
						if (m_blocks[r, c] != Eblock.None) count++;
				return count * BlockUnitLength * BlockUnitLength;
			}
		}


		/// <summary>
		/// Sums rope length along each main column, whose index is divisible by RopeCou (0, 3, 6 …
		/// for A; 0, 2, 4 … for B). CountSubRopeV takes the other columns, and the H pair does the
		/// same over rows.
		/// </summary>
		public double CountRopeV
		{
			get
			{
				double count = 0;
				int u = RopeCou;
				for (int c = 0; c < CellNumberW; c++)
					if (c % u == 0) count += countRope(c, 0, 0, 1, Eparts.RopeV);
				return count;
			}
		}
		public double CountSubRopeV
		{
			get
			{
				double count = 0;
				int u = RopeCou;
				for (int c = 0; c < CellNumberW; c++)
					if (c % u != 0) count += countRope(c, 0, 0, 1, Eparts.RopeV);
				return count;
			}
		}
		public double CountRopeH
		{
			get
			{
				double count = 0;
				int u = RopeCou;
				for (int r = 0; r < CellNumberH; r++)
					if (r % u == 0) count += countRope(0, r, 1, 0, Eparts.RopeH);
				return count;
			}
		}
		public double CountSubRopeH
		{
			get
			{
				double count = 0;
				int u = RopeCou;
				for (int r = 0; r < CellNumberH; r++)
					if (r % u != 0) count += countRope(0, r, 1, 0, Eparts.RopeH);
				return count;
			}
		}

		/// <summary>
		/// Counts IsTgripH cells on main rows and IsTgripV cells on main columns, so a cell with
		/// both flags on a main row and column counts twice. CountTgripS counts the same flags on
		/// sub rows and columns.
		/// </summary>
		public int CountTgripM
		{
			get
			{
				int u = RopeCou;
				int count = 0;
				for (int r = 0; r < CellNumberH; r++)
				{
					for (int c = 0; c < CellNumberW; c++)
					{
						if (Cell(r, c).IsTgripH && r % u == 0) count++;
						if (Cell(r, c).IsTgripV && c % u == 0) count++;
					}
				}
				return count;
			}
		}
		public int CountTgripS
		{
			get
			{
				int u = RopeCou;
				int count = 0;
				for (int r = 0; r < CellNumberH; r++)
				{
					for (int c = 0; c < CellNumberW; c++)
					{
						if (Cell(r, c).IsTgripH && r % u != 0) count++;
						if (Cell(r, c).IsTgripV && c % u != 0) count++;
					}
				}
				return count;
			}
		}

		public int CountAnchor
		{
			get
			{
				int count = 0;
				for (int r = 0; r < CellNumberH; r++)
					for (int c = 0; c < CellNumberW; c++)
					{
						if (Cell(r, c).IsAnchor) count++;
					}
				return count;
			}
		}

		/// <summary>
		/// Each counts cells whose part is on, so a cell counts once per part however often the
		/// part was written to it.
		/// </summary>
		public int CountGrip { get { return countScan(Eparts.Grip); } }
		public int CountClipL { get { return countScan(Eparts.ClipL); } }
		public int CountClipS { get { return countScan(Eparts.ClipS); } }

		/// <summary>
		/// Only Mesh blocks count, in the same units as BlockArea. reBuild leaves every block
		/// Normal, so with IsUsedMesh this equals BlockArea, and without it, 0.
		/// </summary>
		public double CountMesh
		{
			get
			{
				int count = 0;
				for (int r = 0; r < BlockNumberH; r++)
					for (int c = 0; c < BlockNumberW; c++)
					{
						switch (m_blocks[r, c])
						{
							case Eblock.None: continue;
							case Eblock.Normal: continue;
							case Eblock.Mesh: count++; continue;
						}
					}
				switch (Kind)
				{
					case EPlusKind.A: return count * 3.0 * 3.0;
					case EPlusKind.B: return count * 2.0 * 2.0;
					default: return -1.71e+308;
				}
			}
		}

		/// <summary>
		/// Adds the cell counts of four coil parts, so a cell with both CoilH and CoilV counts
		/// twice. One kind A mesh block marks 9 cells with both, giving 18; two side-by-side blocks
		/// share three of those cells, giving 30.
		/// </summary>
		public int CountCoil
		{
			get
			{
				int numH = countScan(Eparts.CoilH);
				int numV = countScan(Eparts.CoilV);
				int numR = countScan(Eparts.CoilR);
				int numD = countScan(Eparts.CoilD);
				return numH + numV + numR + numD;
			}
		}

		#endregion count

		#region build

		/// <summary>
		/// Rebuilds both grids from scratch in a fixed order. writeTgrip and the clip steps read
		/// IsBlock set by writeBlocks, and writeCoil reads the Mesh blocks made by fillMesh.
		/// </summary>
		void reBuild()
		{
			m_blocks = new Eblock[m_numH, m_numW];
			for (int r = 0; r < BlockNumberH; r++)
				for (int c = 0; c < BlockNumberW; c++)
					m_blocks[r, c] = Eblock.Normal;

			m_cells = new CellPlus[CellNumberH, CellNumberW];
			for (int r = 0; r < CellNumberH; r++)
				for (int c = 0; c < CellNumberW; c++)
					m_cells[r, c] = new CellPlus();

			writeBlocks();
			writeTgrip();

			writeClipL();
			writeClipS();

			if (IsUsedMesh) fillMesh();
			writeCoil();
		}

		void fillMesh()
		{
			for (int r = 0; r < m_numH; r++)
				for (int c = 0; c < m_numW; c++)
					if (m_blocks[r, c] == Eblock.Normal)
						m_blocks[r, c] = Eblock.Mesh;
		}

		/// <summary>
		/// The first pass writes the cells of every non-None block. The second then puts Grip and
		/// AnchorG on each block's centre cell, offset a from its corner (half of blockToCellGain:
		/// 3 for A, 2 for B).
		/// </summary>
		public void writeBlocks()
		{
			for (int br = 0; br < BlockNumberH; br++)
				for (int bc = 0; bc < BlockNumberW; bc++)
				{
					if (Block(br, bc) != Eblock.None)
					{
						var (oy, ox) = BlockToCell(br, bc);
						switch (Kind)
						{
							case EPlusKind.A: writeBlockA(oy, ox); break;
							case EPlusKind.B: writeBlockB(oy, ox); break;
						}
					}
				}

			for (int br = 0; br < BlockNumberH; br++)
				for (int bc = 0; bc < BlockNumberW; bc++)
				{
					if (Block(br, bc) != Eblock.None)
					{
						var (oy, ox) = BlockToCell(br, bc);
						int a = (Kind == EPlusKind.A) ? 3 : 2;
						var y = oy + a;
						var x = ox + a;
						m_cells[y, x].WriteParts(Eparts.Grip);
						m_cells[y, x].WriteParts(Eparts.AnchorG);
					}
				}

		}//def

		/// <summary>
		/// Scans every cell row from the left and from the right, and every column from the top and
		/// from the bottom. Each scan marks the cell where it enters a run of block cells.
		/// </summary>
		void writeTgrip()
		{
			for (int r = 0; r < CellNumberH; r++)
			{
				writeTgripSub(0, r, 1, 0);
				writeTgripSub(CellNumberW - 1, r, -1, 0);
			}

			for (int c = 0; c < CellNumberW; c++)
			{
				writeTgripSub(c, 0, 0, 1);
				writeTgripSub(c, CellNumberH - 1, 0, -1);
			}
		}//def

		/// <summary>
		/// Both rope cases run the same loops, and any other rope value writes nothing. Unlike
		/// writeTgrip, they skip the first and last cell row and column; writeClipLSub picks the
		/// pattern for each line.
		/// </summary>
		void writeClipL()
		{
			switch (Enumロープ種類)
			{
				case EFusetskRope.φ12:
					{
						for (int r = 1; r < CellNumberH - 1; r++)
						{
							writeClipLSub(0, r, 1, 0);
							writeClipLSub(CellNumberW - 1, r, -1, 0);
						}

						for (int c = 1; c < CellNumberW - 1; c++)
						{
							writeClipLSub(c, 0, 0, 1);
							writeClipLSub(c, CellNumberH - 1, 0, -1);
						}
					}
					break;
				case EFusetskRope.φ14:
					{
						for (int r = 1; r < CellNumberH - 1; r++)
						{
							writeClipLSub(0, r, 1, 0);
							writeClipLSub(CellNumberW - 1, r, -1, 0);
						}

						for (int c = 1; c < CellNumberW - 1; c++)
						{
							writeClipLSub(c, 0, 0, 1);
							writeClipLSub(c, CellNumberH - 1, 0, -1);
						}
					}
					break;
			}

		}//def


		/// <summary>
		/// Runs after writeTgrip and writeClipL, so IsClipSadd is read from the cell state those
		/// steps leave.
		/// </summary>
		void writeClipS()
		{
			for (int r = 0; r < CellNumberH; r++)
				for (int c = 0; c < CellNumberW; c++)
				{
					if (m_cells[r, c].IsClipSadd)
						m_cells[r, c].WriteParts(Eparts.ClipS);
				}
		}//def

		/// <summary>
		/// Any Kind other than A or B writes no coils.
		/// </summary>
		void writeCoil()
		{
			switch (Kind)
			{
				case EPlusKind.A:
					writeCoilA();
					break;
				case EPlusKind.B:
					writeCoilB();
					break;
			}
		}

		/// <summary>
		/// Marks the 7 × 7 cells of one kind A block, offsets 0 to 6 from (oy, ox), with Block,
		/// RopeH and RopeV. The four corner cells also get Grip and AnchorG. Offsets 0 and 6 lie on
		/// edges shared with neighbouring blocks.
		/// </summary>
		void writeBlockA(int oy, int ox)
		{
			int r = 0;
			int c = 0;
			m_cells[oy + r, ox + c].WriteParts(Eparts.Block);
			m_cells[oy + r, ox + c].WriteParts(Eparts.Grip);
			m_cells[oy + r, ox + c].WriteParts(Eparts.AnchorG);
			m_cells[oy + r, ox + c].WriteParts(Eparts.RopeH);
			m_cells[oy + r, ox + c].WriteParts(Eparts.RopeV);
			c = 1;
			for (; c <= 5; c++)
			{
				m_cells[oy + r, ox + c].WriteParts(Eparts.Block);
				m_cells[oy + r, ox + c].WriteParts(Eparts.RopeH);
				m_cells[oy + r, ox + c].WriteParts(Eparts.RopeV);
			}
			c = 6;
			m_cells[oy + r, ox + c].WriteParts(Eparts.Block);
			m_cells[oy + r, ox + c].WriteParts(Eparts.Grip);
			m_cells[oy + r, ox + c].WriteParts(Eparts.AnchorG);
			m_cells[oy + r, ox + c].WriteParts(Eparts.RopeH);
			m_cells[oy + r, ox + c].WriteParts(Eparts.RopeV);

			r = 1;
			for (; r <= 5; r++)
			{
				c = 0;
				m_cells[oy + r, ox + c].WriteParts(Eparts.Block);
				m_cells[oy + r, ox + c].WriteParts(Eparts.RopeH);
				m_cells[oy + r, ox + c].WriteParts(Eparts.RopeV);
				c = 1;
				for (; c <= 5; c++)
				{
					m_cells[oy + r, ox + c].WriteParts(Eparts.Block);
					m_cells[oy + r, ox + c].WriteParts(Eparts.RopeH);
					m_cells[oy + r, ox + c].WriteParts(Eparts.RopeV);
				}
				c = 6;
				m_cells[oy + r, ox + c].WriteParts(Eparts.Block);
				m_cells[oy + r, ox + c].WriteParts(Eparts.RopeH);
				m_cells[oy + r, ox + c].WriteParts(Eparts.RopeV);
			}

			r = 6;
			c = 0;
			m_cells[oy + r, ox + c].WriteParts(Eparts.Block);
			m_cells[oy + r, ox + c].WriteParts(Eparts.Grip);
			m_cells[oy + r, ox + c].WriteParts(Eparts.AnchorG);
			m_cells[oy + r, ox + c].WriteParts(Eparts.RopeH);
			m_cells[oy + r, ox + c].WriteParts(Eparts.RopeV);
			c = 1;
			for (; c <= 5; c++)
			{
				m_cells[oy + r, ox + c].WriteParts(Eparts.Block);
				m_cells[oy + r, ox + c].WriteParts(Eparts.RopeH);
				m_cells[oy + r, ox + c].WriteParts(Eparts.RopeV);
			}
			c = 6;
			m_cells[oy + r, ox + c].WriteParts(Eparts.Block);
			m_cells[oy + r, ox + c].WriteParts(Eparts.Grip);
			m_cells[oy + r, ox + c].WriteParts(Eparts.AnchorG);
			m_cells[oy + r, ox + c].WriteParts(Eparts.RopeH);
			m_cells[oy + r, ox + c].WriteParts(Eparts.RopeV);

		}//def

		/// <summary>
		/// Same pattern as writeBlockA over the 5 × 5 cells of a kind B block, offsets 0 to 4, with
		/// corners at 0 and 4.
		/// </summary>
		void writeBlockB(int oy, int ox)
		{
			int r = 0;
			int c = 0;
			m_cells[oy + r, ox + c].WriteParts(Eparts.Block);
			m_cells[oy + r, ox + c].WriteParts(Eparts.Grip);
			m_cells[oy + r, ox + c].WriteParts(Eparts.AnchorG);
			m_cells[oy + r, ox + c].WriteParts(Eparts.RopeH);
			m_cells[oy + r, ox + c].WriteParts(Eparts.RopeV);
			c = 1;
			for (; c <= 3; c++)
			{
				m_cells[oy + r, ox + c].WriteParts(Eparts.Block);
				m_cells[oy + r, ox + c].WriteParts(Eparts.RopeH);
				m_cells[oy + r, ox + c].WriteParts(Eparts.RopeV);
			}
			c = 4;
			m_cells[oy + r, ox + c].WriteParts(Eparts.Block);
			m_cells[oy + r, ox + c].WriteParts(Eparts.Grip);
			m_cells[oy + r, ox + c].WriteParts(Eparts.AnchorG);
			m_cells[oy + r, ox + c].WriteParts(Eparts.RopeH);
			m_cells[oy + r, ox + c].WriteParts(Eparts.RopeV);

			r = 1;
			for (; r <= 3; r++)
			{
				c = 0;
				m_cells[oy + r, ox + c].WriteParts(Eparts.Block);
				m_cells[oy + r, ox + c].WriteParts(Eparts.RopeH);
				m_cells[oy + r, ox + c].WriteParts(Eparts.RopeV);
				c = 1;
				for (; c <= 3; c++)
				{
					m_cells[oy + r, ox + c].WriteParts(Eparts.Block);
					m_cells[oy + r, ox + c].WriteParts(Eparts.RopeH);
					m_cells[oy + r, ox + c].WriteParts(Eparts.RopeV);
				}
				c = 4;
				m_cells[oy + r, ox + c].WriteParts(Eparts.Block);
				m_cells[oy + r, ox + c].WriteParts(Eparts.RopeH);
				m_cells[oy + r, ox + c].WriteParts(Eparts.RopeV);
			}

			r = 4;
			c = 0;
			m_cells[oy + r, ox + c].WriteParts(Eparts.Block);
			m_cells[oy + r, ox + c].WriteParts(Eparts.Grip);
			m_cells[oy + r, ox + c].WriteParts(Eparts.AnchorG);
			m_cells[oy + r, ox + c].WriteParts(Eparts.RopeH);
			m_cells[oy + r, ox + c].WriteParts(Eparts.RopeV);
			c = 1;
			for (; c <= 3; c++)
			{
				m_cells[oy + r, ox + c].WriteParts(Eparts.Block);
				m_cells[oy + r, ox + c].WriteParts(Eparts.RopeH);
				m_cells[oy + r, ox + c].WriteParts(Eparts.RopeV);
			}
			c = 4;
			m_cells[oy + r, ox + c].WriteParts(Eparts.Block);
			m_cells[oy + r, ox + c].WriteParts(Eparts.Grip);
			m_cells[oy + r, ox + c].WriteParts(Eparts.AnchorG);
			m_cells[oy + r, ox + c].WriteParts(Eparts.RopeH);
			m_cells[oy + r, ox + c].WriteParts(Eparts.RopeV);

		}//def

		/// <summary>
		/// For each Mesh block, writes CoilH and CoilV on the 3 × 3 lattice at offsets 0, 3 and 6:
		/// the corners, edge midpoints and centre.
		/// </summary>
		void writeCoilA()
		{
			for (int br = 0; br < BlockNumberH; br++)
				for (int bc = 0; bc < BlockNumberW; bc++)
				{
					if (Block(br, bc) == Eblock.Mesh)
					{
						var (oy, ox) = BlockToCell(br, bc);
						for (int r = oy; r < oy + 7; r += 3)
						{
							for (int c = ox; c < ox + 7; c += 3)
							{
								m_cells[r, c].WriteParts(Eparts.CoilH);
								m_cells[r, c].WriteParts(Eparts.CoilV);
							}
						}
					}
				}
		}//def

		/// <summary>
		/// For each Mesh block of kind B, puts both coil parts on the four corners. The top and
		/// bottom edge midpoints (column offset 2) get CoilH alone, the left and right midpoints
		/// (row offset 2) get CoilV alone, and the centre gets none.
		/// </summary>
		void writeCoilB()
		{
			for (int br = 0; br < BlockNumberH; br++)
				for (int bc = 0; bc < BlockNumberW; bc++)
				{
					if (Block(br, bc) == Eblock.Mesh)
					{
						var (oy, ox) = BlockToCell(br, bc);
						var (r, c) = (oy, ox);
						m_cells[r, c].WriteParts(Eparts.CoilH);
						m_cells[r, c].WriteParts(Eparts.CoilV);
						r = oy + 4;
						m_cells[r, c].WriteParts(Eparts.CoilH);
						m_cells[r, c].WriteParts(Eparts.CoilV);
						c = ox + 4;
						m_cells[r, c].WriteParts(Eparts.CoilH);
						m_cells[r, c].WriteParts(Eparts.CoilV);
						r = oy;
						m_cells[r, c].WriteParts(Eparts.CoilH);
						m_cells[r, c].WriteParts(Eparts.CoilV);

						r = oy; c = ox + 2;
						m_cells[r, c].WriteParts(Eparts.CoilH);
						r = oy + 4; c = ox + 2;
						m_cells[r, c].WriteParts(Eparts.CoilH);

						r = oy + 2; c = ox;
						m_cells[r, c].WriteParts(Eparts.CoilV);
						r = oy + 2; c = ox + 4;
						m_cells[r, c].WriteParts(Eparts.CoilV);
					}
				}
		}

		/// <summary>
		/// Walks from (oy, ox) in steps of (ay, ax) until it leaves the grid. A cell is marked when
		/// it is a block cell, the previous one was not, and a next cell exists; before starts
		/// false, so a block cell at the start counts. The step direction picks TgripHR, TgripHL,
		/// TgripVD or TgripVU.
		/// </summary>
		void writeTgripSub(int ox, int oy, int ax, int ay)
		{
			bool before = false;
			for (; CheckCellInside(oy, ox); ox += ax, oy += ay)
			{
				bool cur = m_cells[oy, ox].IsBlock;
				if ((cur) && !before && CheckCellInside(oy + ay, ox + ax))
				{
					if (ax == 1) m_cells[oy, ox].WriteParts(Eparts.TgripHR);
					else if (ax == -1) m_cells[oy, ox].WriteParts(Eparts.TgripHL);
					else if (ay == 1) m_cells[oy, ox].WriteParts(Eparts.TgripVD);
					else if (ay == -1) m_cells[oy, ox].WriteParts(Eparts.TgripVU);
				}
				before = cur;
			}
		}//def

		/// <summary>
		/// ZA and G pick the φ12 or φ14 pattern by rope, and both Kind branches choose alike. TF
		/// always uses writeClipLSubTF; other surface values write nothing.
		/// </summary>
		void writeClipLSub(int ox, int oy, int ax, int ay)
		{
			switch (Enum表面処理)
			{
				case EFusetskSurface.ZA:
				case EFusetskSurface.G:
					switch (Kind)
					{
						case EPlusKind.A:
							switch (Enumロープ種類)
							{
								case EFusetskRope.φ12: writeClipLSub12(ox, oy, ax, ay); break;
								case EFusetskRope.φ14: writeClipLSub14(ox, oy, ax, ay); break;
							}
							break;
						case EPlusKind.B:
							switch (Enumロープ種類)
							{
								case EFusetskRope.φ12: writeClipLSub12(ox, oy, ax, ay); break;
								case EFusetskRope.φ14: writeClipLSub14(ox, oy, ax, ay); break;
							}
							break;
					}
					break;
				case EFusetskSurface.TF:
					writeClipLSubTF(ox, oy, ax, ay);
					break;
			}
		}//def

		/// <summary>
		/// At each entry into a run of block cells, puts ClipL on the cell one step past the entry
		/// cell.
		/// </summary>
		void writeClipLSub12(int ox, int oy, int ax, int ay)
		{
			bool before = false;
			for (; CheckCellInside(oy, ox); ox += ax, oy += ay)
			{
				bool cur = m_cells[oy, ox].IsBlock;
				if ((cur) && !before && CheckCellInside(oy + ay, ox + ax))
				{
					m_cells[oy + ay, ox + ax].WriteParts(Eparts.ClipL);
				}
				before = cur;
			}
		}//def

		/// <summary>
		/// Like writeClipLSub12, but also puts ClipL two steps past the entry when the entry cell,
		/// or else the cell three steps past it, is IsAnchor. Those two cells are indexed without a
		/// range check, so they must lie in the grid or the access throws.
		/// </summary>
		void writeClipLSub14(int ox, int oy, int ax, int ay)
		{
			bool before = false;
			for (; CheckCellInside(oy, ox); ox += ax, oy += ay)
			{
				bool cur = m_cells[oy, ox].IsBlock;
				if ((cur) && !before && CheckCellInside(oy + ay, ox + ax))
				{
					m_cells[oy + ay, ox + ax].WriteParts(Eparts.ClipL);
					int tgt1c = ox + ax + ax;
					int tgt1r = oy + ay + ay;
					int tgt2c = ox + ax + ax + ax;
					int tgt2r = oy + ay + ay + ay;
					if (m_cells[oy, ox].IsAnchor)
					{
						m_cells[tgt1r, tgt1c].WriteParts(Eparts.ClipL);
					}
					else if (m_cells[tgt2r, tgt2c].IsAnchor)
					{
						m_cells[tgt1r, tgt1c].WriteParts(Eparts.ClipL);
					}
				}
				before = cur;
			}
		}//def

		/// <summary>
		/// Puts ClipL one step past each block entry, and two steps past unless that cell is
		/// IsAnchor. The two-step cell is indexed without a range check.
		/// </summary>
		void writeClipLSubTF(int ox, int oy, int ax, int ay)
		{
			bool before = false;
			for (; CheckCellInside(oy, ox); ox += ax, oy += ay)
			{
				bool cur = m_cells[oy, ox].IsBlock;
				if ((cur) && !before && CheckCellInside(oy + ay, ox + ax))
				{
					m_cells[oy + ay, ox + ax].WriteParts(Eparts.ClipL);
					int tgt1c = ox + ax + ax;
					int tgt1r = oy + ay + ay;
					if (!m_cells[tgt1r, tgt1c].IsAnchor)
					{
						m_cells[tgt1r, tgt1c].WriteParts(Eparts.ClipL);
					}

				}
				before = cur;
			}
		}//def

		#endregion build

		#region check
		/// <summary>
		/// True when no row or column of blocks holds a run of exactly one non-None block.
		/// </summary>
		public bool CheckBlock()
		{
			for (int r = 0; r < BlockNumberH; r++)
				if (!checkBlockLine(0, r, 1, 0)) return false;
			for (int c = 0; c < BlockNumberW; c++)
				if (!checkBlockLine(c, 0, 0, 1)) return false;
			return true;
		}//def

		/// <summary>
		/// count tracks the current run of non-None blocks and is tested when a None ends it and
		/// once more after the loop. [Normal, Normal, None, Mesh] fails on its trailing run of one;
		/// [Normal, Normal, None] passes.
		/// </summary>
		bool checkBlockLine(int ox, int oy, int ax, int ay)
		{
			int count = 0;
			for (; CheckBlockInside(oy, ox); ox += ax, oy += ay)
				if (m_blocks[oy, ox] == Eblock.None)
				{
					if (count == 1) return false;
					else count = 0;
				}
				else
				{
					count++;
				}
			if (count == 1) return false;
			return true;
		}//def
		#endregion check

		#region count
		/// <summary>
		/// x is the column and y the row. Out-of-grid and non-block cells report false, so rope
		/// counting stops at block edges.
		/// </summary>
		bool checkExist(int x, int y, Eparts part)
		{
			if (!CheckCellInside(y, x)) return false;
			var c = m_cells[y, x];
			if (!c.IsBlock) return false;
			return c.IsOn(part);
		}//def

		/// <summary>
		/// Each cell carrying the part adds 0.5. It loses 0.25 if its previous neighbour lacks the
		/// part, or else if its next one does, so a run of n ≥ 2 cells totals (n − 1) × 0.5 and a
		/// lone cell 0.25. A 13-cell kind A column gives 6.5 − 0.5 = 6.0, the Height for H = 2.
		/// </summary>
		double countRope(int ox, int oy, int ax, int ay, Eparts part)
		{
			double count = 0;
			for (; CheckCellInside(oy, ox); ox += ax, oy += ay)
			{
				if (checkExist(ox, oy, part))
				{
					count += 0.5;
					if (!checkExist(ox - ax, oy - ay, part)) count -= 0.25;
					else if (!checkExist(ox + ax, oy + ay, part)) count -= 0.25;
				}
			}
			return count;
		}//def

		int countScan(Eparts part)
		{
			int count = 0;
			for (int r = 0; r < CellNumberH; r++)
				for (int c = 0; c < CellNumberW; c++)
				{
					if (Cell(r, c).IsOn(part)) count++;
				}
			return count;
		}//def
		#endregion count
	}
}
