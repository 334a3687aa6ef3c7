/*
 * Holds one C460 record as a mutable struct nested in BLOCO_C, and LINHA turns it into text by
 * giving ArquivoDigital the instance plus ten property names in order. COD_MOD, COD_SIT and DT_DOC
 * share REG's true third attribute argument. Yet DT_DOC is nullable, so an instance can hold no
 * date even though its attribute is marked that way. The ID_TABELA field sits outside this scheme.
 */
using System;

namespace Draberix.Beldelin.EFD.IcmsIpi;

public sealed partial class BLOCO_C
{
	public struct RC460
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
			return "C460";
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

		/// <summary>
		/// Both codes are strings. COD_SIT is tagged FieldType.Numeric, so a value with leading
		/// zeros keeps them.
		/// </summary>
		string _COD_MOD;
		[RAttribute(FieldType.Alphanumeric, 2, true, -1)]
public string COD_MOD
	{
		get
		{
			return _COD_MOD;
		}
		set
		{
			_COD_MOD = value;
		}
	}

		string _COD_SIT;
		[RAttribute(FieldType.Numeric, 2, true, -1)]
public string COD_SIT
	{
		get
		{
			return _COD_SIT;
		}
		set
		{
			_COD_SIT = value;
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
		/// Nullable here, so an undated instance holds null. RC350's DT_DOC, being non-nullable,
		/// falls back to DateTime.MinValue instead.
		/// </summary>
		DateTime? _DT_DOC;
		[RAttribute(FieldType.Numeric, 8, true, -1)]
public DateTime? DT_DOC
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

		decimal? _VL_DOC;
		[RAttribute(FieldType.Numeric, -1, false, 2)]
public decimal? VL_DOC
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

		decimal? _VL_PIS;
		[RAttribute(FieldType.Numeric, -1, false, 2)]
public decimal? VL_PIS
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

		decimal? _VL_COFINS;
		[RAttribute(FieldType.Numeric, -1, false, 2)]
public decimal? VL_COFINS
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

		string _CPF_CNPJ;
		[RAttribute(FieldType.Alphanumeric, 14, false, -1)]
public string CPF_CNPJ
	{
		get
		{
			return _CPF_CNPJ;
		}
		set
		{
			_CPF_CNPJ = value;
		}
	}

		string _NOM_ADQ;
		[RAttribute(FieldType.Alphanumeric, 60, false, -1)]
public string NOM_ADQ
	{
		get
		{
			return _NOM_ADQ;
		}
		set
		{
			_NOM_ADQ = value;
		}
	}


		/// <summary>
		/// A public field with no RAttribute. It is not among the names LINHA passes, and on a
		/// default instance it is 0.
		/// </summary>
		public int ID_TABELA;

		public string LINHA
		{
			get
			{
				// Ten names in declaration order. CPF_CNPJ and NOM_ADQ come last, after the three
				// amounts.
				ArquivoDigital a = new ArquivoDigital(this);
				a.Add("REG");
				a.Add("COD_MOD");
				a.Add("COD_SIT");
				a.Add("NUM_DOC");
				a.Add("DT_DOC");
				a.Add("VL_DOC");
				a.Add("VL_PIS");
				a.Add("VL_COFINS");
				a.Add("CPF_CNPJ");
				a.Add("NOM_ADQ");

				return a.ToString();
			}
		}
	}
}
