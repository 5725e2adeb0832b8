/*
 * Static lookups over a configuration's DataBuffer and FlagBuffer turn a numeric source reference
 * into display text, a label and function, a live value, units or width, and turn text back into a
 * reference. One method refills the shared DataChannel.Channel_Functions table. References below
 * 0x1000 name data channels, found by a linear search on each channel's Get_Source_Ref().
 * References at or above 0x1000 name flag channels, and their low 10 bits index FlagBuffer
 * directly. Every lookup checks for a null configuration and returns a fallback rather than
 * throwing.
 */
using System;
using System.Collections.Generic;
using Valralio.SDM_V2.DataTypes;

namespace Valralio.SDM_V2
{
    public partial class Valralio_Config_V2
    {
        protected void Add_SDM550_SDM700_Functions()
        {

			// DataChannel.Channel_Functions is reached through the type, so it is one table shared
			// by every channel; clearing it first means a repeat call rebuilds the table instead
			// of appending a second copy of each entry.
			DataChannel.Channel_Functions.Clear();
			// Each entry pairs text from bz.fra with a function code byte. Entries keep the order
			// they are added here, not code order, so 61 sits between 25 and 56 and 145 comes
			// last; codes such as 1, 2 and 5 are never added.
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(150615), (byte)0));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(150600), (byte)3));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(150782), (byte)4));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(150322), (byte)7));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(150390), (byte)10));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(150366), (byte)11));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(150343), (byte)13));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(150446), (byte)14));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(150417), (byte)15));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(150525), (byte)16));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(150489), (byte)17));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(150469), (byte)18));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(150049), (byte)19));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(150031), (byte)20));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(150131), (byte)21));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(150119), (byte)22));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(150093), (byte)24));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(150197), (byte)25));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(150167), (byte)61));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(150144), (byte)56));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(150262), (byte)57));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(150247), (byte)26));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(150223), (byte)28));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(149812), (byte)29));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(149789), (byte)30));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(149886), (byte)31));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(149829), (byte)32));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(149888), (byte)33));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(149967), (byte)34));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(149514), (byte)35));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(149616), (byte)37));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(149592), (byte)38));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(149569), (byte)39));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(149678), (byte)40));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(149746), (byte)41));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(149697), (byte)43));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(149283), (byte)44));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(149261), (byte)45));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(149359), (byte)46));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(149321), (byte)47));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(149402), (byte)48));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(149495), (byte)49));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(149440), (byte)50));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(149021), (byte)51));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(149102), (byte)52));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(149179), (byte)53));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(149140), (byte)54));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(149217), (byte)58));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(148784), (byte)62));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(148753), (byte)65));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(148817), (byte)66));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(148907), (byte)71));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(148968), (byte)72));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(148504), (byte)73));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(148599), (byte)128));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(148645), (byte)129));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(148680), (byte)130));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(148351), (byte)131));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(148386), (byte)132));
			// Codes 133 to 141 and 143 are built with an extra true argument, while 142, 144 and
			// 145 use the two-argument form; keep that pattern when adding entries.
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(148433), (byte)133, true));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(148082), (byte)134, true));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(148126), (byte)135, true));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(148175), (byte)136, true));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(147820), (byte)137, true));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(147852), (byte)138, true));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(147942), (byte)139, true));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(147513), (byte)140, true));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(147485), (byte)141, true));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(147575), (byte)142));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(147532), (byte)143, true));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(147604), (byte)144));
			DataChannel.Channel_Functions.Add(new Channel_FUNCTION(bz.fra(180030), (byte)145));
        }

		protected void Add_PCA2000_Functions()
        {
        }

		/// <summary>
		/// The base implementation leaves mlist unchanged and returns an empty string; because it
		/// is virtual, a derived configuration can supply its own list.
		/// </summary>
		public virtual String Initialise_System_MediaItemsList(ref List<SDM_V2.MediaItems.MediaItem> mlist)
		{
			return "";
		}

		/// <summary>
		/// Builds one joined string of data items followed by flag items, each written as its
		/// source wrapped in bz.fra pieces and then its label, with the bz.fra(180066) text
		/// appended after every item. A null configuration returns bz.fra(180060) alone and ignores
		/// add_none_at_start.
		/// </summary>
		public static string Get_Data_and_Flag_Items_List(Valralio_Config_V2 src_cfg, String add_none_at_start, bool add_data, bool add_flags)
		{
			if (src_cfg != null)
			{
				String fitem_str = "";

				// A null add_none_at_start adds nothing; any other value, even an empty string,
				// becomes the first item.
				if (add_none_at_start != null)
					fitem_str += add_none_at_start + bz.fra(180066);

				if (add_data)
				{
					for (int idx = 0; idx < src_cfg.DataBuffer.Count; idx++)
					{
						String dchan = "";
						// Unlike the list overload, this form always includes the source; data and
						// flag items differ only in their opening piece, 180064 versus 180069.
						dchan += bz.fra(180064) + ((DataChannel)src_cfg.DataBuffer[idx]).Source + bz.fra(180070);
						dchan += ((DataChannel)src_cfg.DataBuffer[idx]).Label;
						fitem_str += dchan + bz.fra(180066);
					}
				}

				if (add_flags)
				{
					for (int idx = 0; idx < src_cfg.FlagBuffer.Count; idx++)
					{
						String fchan = "";
						fchan += bz.fra(180069) + ((FlagChannel)src_cfg.FlagBuffer[idx]).Source + bz.fra(180070);
						fchan += ((FlagChannel)src_cfg.FlagBuffer[idx]).Label;
						fitem_str += fchan + bz.fra(180066);
					}
				}

				// Trailing ',' characters are trimmed only when the string ends with the
				// bz.fra(180066) text, so an empty result is returned unchanged.
				if (fitem_str.EndsWith(bz.fra(180066)))
					fitem_str = fitem_str.TrimEnd(',');

				return fitem_str;
			}
			else
				return bz.fra(180060);
		}

		/// <summary>
		/// Returns one list entry per item instead of a joined string: data channels first in
		/// DataBuffer order, then flag channels in FlagBuffer order. add_none_at_start is added
		/// even when src_cfg is null, so a null configuration yields either that single entry or an
		/// empty list.
		/// </summary>
		public static List<String> Get_Data_and_Flag_Items_List(Valralio_Config_V2 src_cfg, string add_none_at_start, bool add_data, bool add_flags, bool add_source)
		{
			List<string> result = new List<string>();

			if (add_none_at_start != null)
				result.Add(add_none_at_start);

			if (src_cfg != null)
			{
				if (add_data)
				{
					for (int idx = 0; idx < src_cfg.DataBuffer.Count; idx++)
					{
						String dchan = "";
						// With add_source false the entry is the bare label, so two channels that
						// share a label give identical entries.
						if (add_source)
							dchan += bz.fra(180055) + ((DataChannel)src_cfg.DataBuffer[idx]).Source + bz.fra(180053);
						dchan += ((DataChannel)src_cfg.DataBuffer[idx]).Label;
						result.Add(dchan);
					}
				}

				if (add_flags)
				{
					for (int idx = 0; idx < src_cfg.FlagBuffer.Count; idx++)
					{
						String fchan = "";
						if (add_source)
							fchan += bz.fra(180040) + ((FlagChannel)src_cfg.FlagBuffer[idx]).Source + bz.fra(180053);
						fchan += ((FlagChannel)src_cfg.FlagBuffer[idx]).Label;
						result.Add(fchan);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Formats one channel for display from its reference. Data references take the first
		/// DataBuffer match on Get_Source_Ref(); flag references index FlagBuffer directly.
		/// Out-of-range or unmatched references give bz.fra(180159), and a null configuration gives
		/// bz.fra(180149), so callers can tell the two failures apart.
		/// </summary>
		public static String Get_Channel_Source_and_Label(Valralio_Config_V2 src_cfg, int sidx, bool include_source)
		{
			if (src_cfg != null)
			{
				if (sidx >= 0x0000 && sidx < 0x1000)
				{
					if (src_cfg.DataBuffer.Count > 0)
					{
						for (int idx = 0; idx < src_cfg.DataBuffer.Count; idx++)
						{
							if (((DataChannel)src_cfg.DataBuffer[idx]).Get_Source_Ref() == sidx)
							{
								String dchan = "";
								if (include_source)
									dchan += bz.fra(180035) + ((DataChannel)src_cfg.DataBuffer[idx]).Source + bz.fra(180033);
								dchan += ((DataChannel)src_cfg.DataBuffer[idx]).Label;
								return dchan;
							}
						}
					}
				}
				else if (sidx >= 0x1000 && src_cfg.FlagBuffer.Count > 0)
				{
					// Only the low 10 bits pick the slot, so 0x1005 gives index 5 and 0x1405 also
					// gives 5. An index at or beyond FlagBuffer.Count returns the not-found text
					// instead of throwing.
					int fidx = sidx & 0x3FF;
					if (fidx < 0 || fidx >= src_cfg.FlagBuffer.Count)
						return bz.fra(180159);

					String fchan = "";
					if (include_source)
						fchan += bz.fra(180036) + ((FlagChannel)src_cfg.FlagBuffer[fidx]).Source + bz.fra(180033);
					fchan += ((FlagChannel)src_cfg.FlagBuffer[fidx]).Label;

					return fchan;
				}

				return bz.fra(180159);
			}
			else
				return bz.fra(180149);
		}

		/// <summary>
		/// When the reference resolves, returns true with the channel's label and its function cast
		/// to Valralio.Domain.FUNC, using the same data-search and flag-index rules as
		/// Get_Channel_Source_and_Label. Any miss, including a null configuration or a negative
		/// reference, returns false with an empty label and the default FUNC value.
		/// </summary>
		public static bool Get_Channel_Label_and_Function(Valralio_Config_V2 src_cfg, int sidx, out String label, out Valralio.Domain.FUNC function)
		{
			// label is set up front because every path must assign both out parameters; function
			// is assigned on each success path and once more before the false return.
			label = "";
			if (src_cfg != null)
			{
				if (sidx >= 0x0000 && sidx < 0x1000)
				{
					if (src_cfg.DataBuffer.Count > 0)
					{
						for (int idx = 0; idx < src_cfg.DataBuffer.Count; idx++)
						{
							if (((DataChannel)src_cfg.DataBuffer[idx]).Get_Source_Ref() == sidx)
							{
								label = ((DataChannel)src_cfg.DataBuffer[idx]).Label;
								function = (Valralio.Domain.FUNC)((DataChannel)src_cfg.DataBuffer[idx]).function;
								return true;
							}
						}
					}
				}
				else if (sidx >= 0x1000)
				{
					if (src_cfg.FlagBuffer.Count > 0)
					{
						int fidx = sidx & 0x3FF;

						if (fidx >= 0 && fidx < src_cfg.FlagBuffer.Count)
						{
							label = ((FlagChannel)src_cfg.FlagBuffer[fidx]).Label;
							function = (Valralio.Domain.FUNC)((FlagChannel)src_cfg.FlagBuffer[fidx]).function;
							return true;
						}
					}
				}
			}

			function = default(Valralio.Domain.FUNC);

			return false;
		}

		/// <summary>
		/// Returns the live value as text: a data channel's raw_value, or the byte from a flag
		/// channel's Get_Value(). A null configuration or a negative reference gives
		/// bz.fra(180130), while a non-negative reference that matches nothing gives
		/// bz.fra(180140), so the two cases produce different text.
		/// </summary>
		public static String Get_Channel_RealTime_Value(Valralio_Config_V2 src_cfg, int sidx)
		{
			if (src_cfg != null)
			{
				if (sidx < 0x0000)
					return bz.fra(180130);

				// Negative values have already returned, so this branch covers exactly 0 to
				// 0x0FFF.
				if (sidx < 0x1000)
				{
					if (src_cfg.DataBuffer.Count > 0)
					{
						for (int idx = 0; idx < src_cfg.DataBuffer.Count; idx++)
						{
							if (((DataChannel)src_cfg.DataBuffer[idx]).Get_Source_Ref() == sidx)
								return ((DataChannel)src_cfg.DataBuffer[idx]).raw_value.ToString();
						}
					}
				}
				else
				{
					if (src_cfg.FlagBuffer.Count > 0)
					{
						// Uses the same low-10-bit slot selection as the other flag lookups; for
						// example, 0x1002 reads FlagBuffer[2] when at least three flags exist.
						int fidx = sidx & 0x3FF;
						if (fidx < 0)
							return bz.fra(180140);

						if (fidx < src_cfg.FlagBuffer.Count)
						{
							byte value = ((FlagChannel)src_cfg.FlagBuffer[fidx]).Get_Value();
							return value.ToString();
						}
					}
				}

				return bz.fra(180140);
			}
			else
				return bz.fra(180130);
		}

		/// <summary>
		/// Rebuilds each channel's text, putting bz.fra(180129) or bz.fra(180122) before the source
		/// and bz.fra(180135) after it, then compares the result exactly with sval. Data channels
		/// are tried before flags, so when both produce the same text the data channel's reference
		/// wins; no match returns DEV_undefined_chan_ref_idx.
		/// </summary>
		public static UInt16 Get_Channel_RefIdx_from_Source_and_Label(Valralio_Config_V2 src_cfg, String sval, bool include_source)
		{
			if (src_cfg != null)
			{
				int data_count = src_cfg.DataBuffer.Count;
				int flag_count = src_cfg.FlagBuffer.Count;

				for (int idx = 0; idx < data_count; idx++)
				{
					string dchan = "";

					if (include_source)
						dchan += bz.fra(180129) + ((DataChannel)src_cfg.DataBuffer[idx]).Source + bz.fra(180135);

					dchan += ((DataChannel)src_cfg.DataBuffer[idx]).Label;

					// The == comparison is ordinal and case-sensitive, so sval matches only when
					// it was built with the same include_source setting and the same pieces used
					// here.
					if (dchan == sval)
						return ((DataChannel)src_cfg.DataBuffer[idx]).Get_Source_Ref();
				}

				if (flag_count > 0)
				{
					for (int idx = 0; idx < flag_count; idx++)
					{
						string fchan = "";

						if (include_source)
							fchan += bz.fra(180122) + ((FlagChannel)src_cfg.FlagBuffer[idx]).Source + bz.fra(180135);

						fchan += ((FlagChannel)src_cfg.FlagBuffer[idx]).Label;

						if (fchan == sval)
							return ((FlagChannel)src_cfg.FlagBuffer[idx]).Get_Source_Ref();
					}
				}
			}

			return DEV_undefined_chan_ref_idx;
		}

		/// <summary>
		/// Copies the four unit and decimal fields from the first data channel whose reference
		/// matches. Every miss path, including a null configuration or an empty DataBuffer, sets
		/// all four outputs to 0, which C# requires because they are out parameters.
		/// </summary>
		public static void Get_Channel_Units(Valralio_Config_V2 src_cfg, int source_ref, out int intunits, out int int_decimals, out int dispunits, out int disp_decimals)
		{
			if (src_cfg != null)
			{
				if (src_cfg.DataBuffer.Count > 0)
				{
					for (int idx = 0; idx < src_cfg.DataBuffer.Count; idx++)
					{
						if (((DataChannel)src_cfg.DataBuffer[idx]).Get_Source_Ref() == source_ref)
						{
							intunits = ((DataChannel)src_cfg.DataBuffer[idx]).internal_units;

							dispunits = ((DataChannel)src_cfg.DataBuffer[idx]).display_units;
							int_decimals = ((DataChannel)src_cfg.DataBuffer[idx]).int_decimals;
							disp_decimals = ((DataChannel)src_cfg.DataBuffer[idx]).disp_decimals;

							return;
						}
					}

					intunits = 0;

					dispunits = 0;
					int_decimals = 0;
					disp_decimals = 0;
				}
				else
				{
					intunits = 0;

					dispunits = 0;
					int_decimals = 0;
					disp_decimals = 0;
				}
			}
			else
			{
				intunits = 0;

                dispunits = 0;
                int_decimals = 0;
                disp_decimals = 0;
            }
        }
		
		/// <summary>
		/// Reports the is_32bit field of the first data channel whose Get_Source_Ref() equals
		/// source_ref. It returns false for a null configuration, an empty buffer or no match, so a
		/// missing channel reads the same as one whose is_32bit is false.
		/// </summary>
		public static bool Channel_Is_32bit(Valralio_Config_V2 src_cfg, int source_ref)
		{
            if (src_cfg != null)
            {
                if (src_cfg.DataBuffer.Count > 0)
                {
                    for (int idx = 0; idx < src_cfg.DataBuffer.Count; idx++)
                    {
                        if (((DataChannel)src_cfg.DataBuffer[idx]).Get_Source_Ref() == source_ref)
                        {
                            return ((DataChannel)src_cfg.DataBuffer[idx]).is_32bit;
                        }
                    }
                    return false;
                }		
				else
				    return false;
		    }
			else 
			    return false;
		}
		
		
		
		public static void Get_Channel_Flag_Display_Units(Valralio_Config_V2 src_cfg, int sidx, out int flag_units)
		{
			// flag_units starts at 0 so that every early exit leaves a defined result.
			flag_units = 0;
			if (src_cfg != null)
			{
				if (sidx >= 0x0000 && sidx < 0x1000)
				{
					if (src_cfg.DataBuffer.Count > 0)
					{
						// The loop does not stop at a match, so if several data channels share the
						// reference the last one decides; internal_units values other than 28, 29,
						// 38 and 10 leave flag_units at 0.
						for (int idx = 0; idx < src_cfg.DataBuffer.Count; idx++)
						{
							DataChannel dchan = ((DataChannel)src_cfg.DataBuffer[idx]);
							if (dchan.Get_Source_Ref() == sidx)
							{

								if (dchan.internal_units == 28)
									flag_units = 0;
								else if (dchan.internal_units == 29)
									flag_units = 1;
								else if (dchan.internal_units == 38)
									flag_units = 2;
								else if (dchan.internal_units == 10)
									flag_units = 3;
							}
						}
					}
				}
				else if (sidx >= 0x1000)
				{
					if (src_cfg.FlagBuffer.Count > 0)
					{
						int fidx = sidx & 0x3FF;
						if (fidx < 0)
							return;

						if (fidx < src_cfg.FlagBuffer.Count)
						{
							FlagChannel fchan = ((FlagChannel)src_cfg.FlagBuffer[fidx]);
							// For flag channels the value comes straight from Get_Display_Type()
							// rather than from the internal_units mapping used for data channels.
							flag_units = fchan.Get_Display_Type();
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns the Internal_Units text of the first data channel matching source_ref.
		/// References at or above 0x1000 return an empty string at once, as do a null configuration
		/// and no match, so an empty result does not tell these cases apart.
		/// </summary>
		public static String Get_Channel_InternalUnits(Valralio_Config_V2 src_cfg, int source_ref)
		{
			if (src_cfg != null)
			{
				if (source_ref >= 0x1000)
					return "";

				int data_count = src_cfg.DataBuffer.Count;
				for (int idx = 0; idx < data_count; idx++)
				{
					if (((DataChannel)src_cfg.DataBuffer[idx]).Get_Source_Ref() == source_ref)
						return ((DataChannel)src_cfg.DataBuffer[idx]).Internal_Units;
				}
			}

			return "";
		}
    }
}
