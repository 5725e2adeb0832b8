using Valralio.Domain;
using Xunit;

namespace IxriTro.Tests.Domain
{
    public class UnitsTests
    {
        [Fact]
        public void Packed_units_word_scales_and_converts_a_raw_value()
        {
            // bits 12-14: 1 decimal; bits 6-11: PRESSURE_bar; bits 0-2: display selector 3 (psi)
            ushort field = (ushort)(1 << 12 | (int)_UNITS.IntUnits.PRESSURE_bar << 6 | 3);

            double psi = _UNITS.Get_Real_Value_from_Base_v2(15, field);
            _UNITS.Get_Units_Strings_v2(field, out string category, out _, out string display);

            Assert.Equal(1.5 * 14.5038, psi, 6);
            Assert.Equal("PRESSURE", category);
            Assert.Equal("psi", display);
        }

        [Fact]
        public void Every_internal_unit_has_its_own_label_row()
        {
            _UNITS.Get_Units_Strings_v2((int)_UNITS.IntUnits.WARNING, 0, out string last, out _, out _);
            _UNITS.Get_Units_Strings_v2((int)_UNITS.IntUnits.DISTANCE_mm, 0, out _, out _, out string mm);
            _UNITS.Get_Units_Strings_v2((int)_UNITS.IntUnits.ENERGY_kWh, 0, out _, out _, out string kwh);

            Assert.Equal("WARNING", last);
            Assert.Equal("mm", mm);
            Assert.Equal("kWh", kwh);
        }

        [Fact]
        public void Label_of_a_display_selector_names_the_unit_it_converts_to()
        {
            // DISTANCE_km selector 2 converts to cm, PRESSURE_kPa selector 2 to mbar
            double cm = _UNITS.Get_Real_Value_from_Base_v2(3, (byte)_UNITS.IntUnits.DISTANCE_km, 0, 2);
            _UNITS.Get_Units_Strings_v2((int)_UNITS.IntUnits.DISTANCE_km, 2, out _, out _, out string cmLabel);
            double mbar = _UNITS.Get_Real_Value_from_Base_v2(5, (byte)_UNITS.IntUnits.PRESSURE_kPa, 0, 2);
            _UNITS.Get_Units_Strings_v2((int)_UNITS.IntUnits.PRESSURE_kPa, 2, out _, out _, out string mbarLabel);

            Assert.Equal(300000, cm, 6);
            Assert.Equal("cm", cmLabel);
            Assert.Equal(50, mbar, 6);
            Assert.Equal("mbar", mbarLabel);
        }

        [Fact]
        public void Force_keeps_its_decimal_scaling()
        {
            Assert.Equal(12.3, _UNITS.Get_Real_Value_from_Base_v2(123, (byte)_UNITS.IntUnits.FORCE_N, 1, 0), 6);
        }

        [Fact]
        public void V1_distance_selectors_convert_to_the_unit_they_are_labelled()
        {
            // base code 18 is km: selector 10 is inches like 9, selector 4 millimetres like 5
            Assert.Equal(2 * 39370.1, _UNITS.Get_Real_Value_from_Base_v1(2, 18, 10), 6);
            Assert.Equal(_UNITS.UNITS.inch, _UNITS.Get_Base_Units_from_Internal_and_Display(18, 10));
            Assert.Equal(2000000, _UNITS.Get_Real_Value_from_Base_v1(2, 18, 4), 6);
            Assert.Equal(_UNITS.UNITS.mm, _UNITS.Get_Base_Units_from_Internal_and_Display(18, 4));
        }

        [Fact]
        public void V1_selector_0_converts_like_the_other_selectors_of_its_label()
        {
            // base 23 is 0.0000001 deg, 30 is 0.1 ms and 31 is 1 us; selector 0 is labelled deg and sec
            Assert.Equal(_UNITS.Get_Real_Value_from_Base_v1(123456789, 23, 1), _UNITS.Get_Real_Value_from_Base_v1(123456789, 23, 0), 9);
            Assert.Equal(0.5, _UNITS.Get_Real_Value_from_Base_v1(5000, 30, 0), 9);
            Assert.Equal(_UNITS.UNITS.sec, _UNITS.Get_Base_Units_from_Internal_and_Display(31, 0));
            Assert.Equal(0.25, _UNITS.Get_Real_Value_from_Base_v1(250000, 31, 0), 9);
        }

        [Fact]
        public void V1_selector_without_a_conversion_gives_zero()
        {
            Assert.Equal(0, _UNITS.Get_Real_Value_from_Base_v1(7, 18, 11));
        }
    }
}
