/*
 * Stores one C350 record as a mutable struct nested in BLOCO_C and turns it into text through
 * LINHA. LINHA hands the current instance and an ordered list of property names to ArquivoDigital,
 * then returns that object's ToString result. Only the names in that list are passed, so FK, PK
 * and the itens query travel with the struct but are never named. The properties are plain
 * wrappers over private fields and do no checks of their own against the attribute settings.
 */
using System;

namespace Draberix.Beldelin.EFD.IcmsIpi;

public sealed partial class BLOCO_C
{
	public struct RC350
	{
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private int _FK;
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private int _PK;

		[RAttribute(FieldType.Alphanumeric, 4, true, -1)]
public string REG
	{
		get
		{
			return "C350";
		}
	}


		public int FK
		{
			get
			{
				return _FK;
			}

			set
			{
				_FK = value;
			}
		}


		public int PK
		{
			get
			{
				return _PK;
			}

			set
			{
				_PK = value;
			}
		}

		string _SER;
		[RAttribute(FieldType.Alphanumeric, 4, false, -1)]
public string SER
	{
		get
		{
			return _SER;
		}
		set
		{
			_SER = value;
		}
	}

		string _SUB;
		[RAttribute(FieldType.Alphanumeric, 3, false, -1)]
public string SUB
	{
		get
		{
			return _SUB;
		}
		set
		{
			_SUB = value;
		}
	}

		string _NUM_DOC;
		[RAttribute(FieldType.Numeric, 6, false, -1)]
public string NUM_DOC
	{
		get
		{
			return _NUM_DOC;
		}
		set
		{
			_NUM_DOC = value;
		}
	}

		/// <summary>
		/// Non-nullable, so an instance whose date was never set carries DateTime.MinValue rather
		/// than null. RC460 declares its DT_DOC as DateTime? instead.
		/// </summary>
		DateTime _DT_DOC;
		[RAttribute(FieldType.Numeric, 8, true, -1)]
public DateTime DT_DOC
	{
		get
		{
			return _DT_DOC;
		}
		set
		{
			_DT_DOC = value;
		}
	}

		string _CNPJ_CPF;
		[RAttribute(FieldType.Numeric, 14, false, -1)]
public string CNPJ_CPF
	{
		get
		{
			return _CNPJ_CPF;
		}
		set
		{
			_CNPJ_CPF = value;
		}
	}

		decimal? _VL_MERC;
		[RAttribute(FieldType.Numeric, -1, false, 2)]
public decimal? VL_MERC
	{
		get
		{
			return _VL_MERC;
		}
		set
		{
			_VL_MERC = value;
		}
	}

		/// <summary>
		/// Unlike VL_MERC and VL_DESC, this value and the PIS and COFINS amounts are non-nullable
		/// decimals. Unset ones therefore read as 0, not null.
		/// </summary>
		decimal _VL_DOC;
		[RAttribute(FieldType.Numeric, -1, false, 2)]
public decimal VL_DOC
	{
		get
		{
			return _VL_DOC;
		}
		set
		{
			_VL_DOC = value;
		}
	}

		decimal? _VL_DESC;
		[RAttribute(FieldType.Numeric, -1, false, 2)]
public decimal? VL_DESC
	{
		get
		{
			return _VL_DESC;
		}
		set
		{
			_VL_DESC = value;
		}
	}

		decimal _VL_PIS;
		[RAttribute(FieldType.Numeric, -1, false, 2)]
public decimal VL_PIS
	{
		get
		{
			return _VL_PIS;
		}
		set
		{
			_VL_PIS = value;
		}
	}

		decimal _VL_COFINS;
		[RAttribute(FieldType.Numeric, -1, false, 2)]
public decimal VL_COFINS
	{
		get
		{
			return _VL_COFINS;
		}
		set
		{
			_VL_COFINS = value;
		}
	}

		string _COD_CTA;
		[RAttribute(FieldType.Alphanumeric, -1, false, -1)]
public string COD_CTA
	{
		get
		{
			return _COD_CTA;
		}
		set
		{
			_COD_CTA = value;
		}
	}


		/// <summary>
		/// This is a public field rather than a property, so it has no RAttribute and LINHA never
		/// names it. Copying the struct copies only the reference, so both copies point at the same
		/// query object.
		/// </summary>
		public System.Linq.IQueryable<Draberix.Beldelin.Entity.Entities.DBSOLUS.SAF.NFFATITEM> itens;

		public string LINHA
		{
			get
			{
				// The order of these Add calls is the order in which the names reach
				// ArquivoDigital. The names are plain strings that the compiler does not check, so
				// renaming a property without updating its string here breaks the match.
				ArquivoDigital a = new ArquivoDigital(this);
				a.Add("REG");
				a.Add("SER");
				a.Add("SUB");
				a.Add("NUM_DOC");
				a.Add("DT_DOC");
				a.Add("CNPJ_CPF");
				a.Add("VL_MERC");
				a.Add("VL_DOC");
				a.Add("VL_DESC");
				a.Add("VL_PIS");
				a.Add("VL_COFINS");
				a.Add("COD_CTA");

				return a.ToString();
			}
		}
	}
}
