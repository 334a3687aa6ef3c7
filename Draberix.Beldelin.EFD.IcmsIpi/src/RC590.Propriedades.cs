/*
 * Exposes the C590 values as attribute-tagged properties over like-named underscore fields, and
 * LINHA turns the struct into text through ArquivoDigital. The properties do no checks, and all
 * amounts and the rate are nullable.
 */
namespace Draberix.Beldelin.EFD.IcmsIpi;

public sealed partial class BLOCO_C
{
	public partial struct RC590
	{
		[RAttribute(FieldType.Numeric, 3, true, -1)]
public string CST_ICMS
	{
		get
		{
			return _CST_ICMS;
		}
		set
		{
			_CST_ICMS = value;
		}
	}

		[RAttribute(FieldType.Numeric, 4, true, -1)]
public string CFOP
	{
		get
		{
			return _CFOP;
		}
		set
		{
			_CFOP = value;
		}
	}

		[RAttribute(FieldType.Numeric, 6, false, 2)]
public decimal? ALIQ_ICMS
	{
		get
		{
			return _ALIQ_ICMS;
		}
		set
		{
			_ALIQ_ICMS = value;
		}
	}

		[RAttribute(FieldType.Numeric, -1, false, 2)]
public decimal? VL_OPR
	{
		get
		{
			return _VL_OPR;
		}
		set
		{
			_VL_OPR = value;
		}
	}

		[RAttribute(FieldType.Numeric, -1, false, 2)]
public decimal? VL_BC_ICMS
	{
		get
		{
			return _VL_BC_ICMS;
		}
		set
		{
			_VL_BC_ICMS = value;
		}
	}

		[RAttribute(FieldType.Numeric, -1, false, 2)]
public decimal? VL_ICMS
	{
		get
		{
			return _VL_ICMS;
		}
		set
		{
			_VL_ICMS = value;
		}
	}

		/// <summary>
		/// VL_BC_ICMS_ST and VL_ICMS_ST follow VL_ICMS both here and in LINHA. Both are nullable
		/// and read as null when unset.
		/// </summary>
		[RAttribute(FieldType.Numeric, -1, false, 2)]
public decimal? VL_BC_ICMS_ST
	{
		get
		{
			return _VL_BC_ICMS_ST;
		}
		set
		{
			_VL_BC_ICMS_ST = value;
		}
	}

		[RAttribute(FieldType.Numeric, -1, false, 2)]
public decimal? VL_ICMS_ST
	{
		get
		{
			return _VL_ICMS_ST;
		}
		set
		{
			_VL_ICMS_ST = value;
		}
	}

		[RAttribute(FieldType.Numeric, -1, false, 2)]
public decimal? VL_RED_BC
	{
		get
		{
			return _VL_RED_BC;
		}
		set
		{
			_VL_RED_BC = value;
		}
	}

		[RAttribute(FieldType.Alphanumeric, 6, false, -1)]
public string COD_OBS
	{
		get
		{
			return _COD_OBS;
		}
		set
		{
			_COD_OBS = value;
		}
	}


		public string LINHA
		{
			get
			{
				// Eleven names: RC390's list with VL_BC_ICMS_ST and VL_ICMS_ST inserted after
				// VL_ICMS. Reordering them changes the sequence ArquivoDigital receives.
				ArquivoDigital a = new ArquivoDigital(this);
				a.Add("REG");
				a.Add("CST_ICMS");
				a.Add("CFOP");
				a.Add("ALIQ_ICMS");
				a.Add("VL_OPR");
				a.Add("VL_BC_ICMS");
				a.Add("VL_ICMS");
				a.Add("VL_BC_ICMS_ST");
				a.Add("VL_ICMS_ST");
				a.Add("VL_RED_BC");
				a.Add("COD_OBS");

				return a.ToString();
			}
		}
	}
}
