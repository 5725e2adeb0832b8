/*
 * Rebuilds two parallel lists on Data_Item: one holds channel function names and the other holds a
 * ten-value short array of defaults for each name. The single method clears both lists. It then
 * adds each name immediately followed by its array, so position i in one list always matches
 * position i in the other. Index 0 pairs an empty name with zeros, and both lists end with 48
 * entries.
 */
using Valralio.DataTypes_v1;
using Valralio.SDM_V1;

namespace Valralio.SDM_V1
{
    public partial class Valralio_Config
    {
        #region Functions

        /// <summary>
        /// Replaces whatever both lists held with the fixed table below. Because the lists are
        /// cleared first, a repeated call yields the same 48 entries instead of appending a second
        /// copy. Each name is added right before its array, which keeps the lists equal in length
        /// and aligned by index. Inserting or removing a row therefore has to touch both lists
        /// together.
        /// </summary>
        protected void Add_SDM300500_Functions()
        {
            // 300 & 500 DEFAULT VALUES


            Data_Item.Channel_Default_Values.Clear() ;

            Data_Item.Channel_Functions.Clear();

            // The empty name takes index 0, so the first real function, Analog Out 0-20mA, lands
            // at index 1 and the last, Thermocouple, at index 47.
            Data_Item.Channel_Functions.Add("");
            // A new short[10] holds ten zeros, so the empty entry gets an array of the same length
            // as every other row.
            Data_Item.Channel_Default_Values.Add(new short[10]);

            Data_Item.Channel_Functions.Add("Analog Out 0-20mA");
            // Every row here has exactly ten values and begins with 0 then 48. Keeping that shape
            // when adding or editing rows keeps the table uniform.
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 5, DEVICE_TYPE_SDM500, 8000, 0, 4000, 8000, 0, 10000 } );                //Analog Out 0-20mA

            Data_Item.Channel_Functions.Add("Analog Out 4-20mA");
            // Named DEVICE_TYPE constants are accepted in a short[] initializer only because they
            // are compile-time constants whose values fit in a short. A non-constant int in this
            // position would need an explicit cast.
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 8, 5, 90, 0, DEVICE_TYPE_EXPa8, DEVICE_TYPE_SDM100, 0, DEVICE_TYPE_SDM100 });     //Analog Out 4-20mA

            Data_Item.Channel_Functions.Add("Analog Out 0-10V");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 11, 80, 250, 0, 200, 400, 0, 400 });       // Analog Out 0-10V

            Data_Item.Channel_Functions.Add("Analog Out 2-10V");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 10, 1, 8, 0, 5, 10, 0, 10 });           // analog Out 2-10V

            Data_Item.Channel_Functions.Add("Analog In 0-10V");
            // This row differs from the Analog Out 2-10V row above only in its fourth value, 2
            // instead of 1.
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 10, 2, 8, 0, 5, 10, 0, 10 });           // analog in 0-10V

            Data_Item.Channel_Functions.Add("Analog In 2-10V");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 15, 750, 950, DEVICE_TYPE_SDM700, DEVICE_TYPE_VMU900, 1100, DEVICE_TYPE_SDM700, 1100 });        // Analog in 2-10V

            Data_Item.Channel_Functions.Add("Digital Output");
            // Digital Output (index 7) and Digital Input (index 8) carry identical defaults, so
            // only their position tells them apart.
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 0, 10, DEVICE_TYPE_SDM100, 0, DEVICE_TYPE_SDM100, 200, 0, 200 });       //Digital Output


            Data_Item.Channel_Functions.Add("Digital Input");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 0, 10, DEVICE_TYPE_SDM100, 0, DEVICE_TYPE_SDM100, 200, 0, 200 });       //Digital Input



            Data_Item.Channel_Functions.Add("Pulse Input");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 11, DEVICE_TYPE_EXPa8, 250, 0, 200, 400, 0, 400 });            //Pulse Input

            Data_Item.Channel_Functions.Add("Pulse Input + Pullup");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 13, DEVICE_TYPE_SDM500, 950, 0, 600, 1200, 0, 1200 });       //Pulse Input + pullup

            Data_Item.Channel_Functions.Add("Pulse Input + Pulldown");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 13, DEVICE_TYPE_RCI, DEVICE_TYPE_SDM100, 0, DEVICE_TYPE_RCI, 120, 0, 120 });     //Pulse Input + pulldown


            Data_Item.Channel_Functions.Add("Frequency Input");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 13, 70, 120, 0, 75, 150, 0, 150 });       // Frequency Input


            Data_Item.Channel_Functions.Add("Frequency Input + Pullup");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 12, DEVICE_TYPE_SDM700, 1200, 0, 1000, DEVICE_TYPE_PCA2000, 0, DEVICE_TYPE_PCA2000 });     // Frequency Input + pullup


            Data_Item.Channel_Functions.Add("Frequency Input + Pulldown");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 13, 15, 70, 0, DEVICE_TYPE_EXPa8, DEVICE_TYPE_SDM100, 0, DEVICE_TYPE_SDM100 });     // Frequency Input + pulldown



            Data_Item.Channel_Functions.Add("Current Input 4-20mA");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 13, 15, DEVICE_TYPE_EXPa8, 0, DEVICE_TYPE_EXPa8, DEVICE_TYPE_SDM100, 0, DEVICE_TYPE_SDM100 });       // Current Input 4-20mA



            Data_Item.Channel_Functions.Add("Current Input 0-20mA");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 24, 1200, 1600, 0, 800, 1600, 0, 1600 });      // Current Input 0-20mA

            Data_Item.Channel_Functions.Add("Resistance Input");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 8, 20, 90, 0, DEVICE_TYPE_EXPa8, DEVICE_TYPE_SDM100, 0, DEVICE_TYPE_SDM100 });     // Resistance Input


            Data_Item.Channel_Functions.Add("Resistance Input + Pullup");
            // The last value, 32767, is short.MaxValue, the largest number a short can hold. The
            // same ten values repeat for the next three functions, at indexes 18 to 21.
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 0, -10, 1, 0, 0, 1, 0, 32767 });                  // Resistance Input + pullup

            Data_Item.Channel_Functions.Add("Temp NTC10K Input");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 0, -10, 1, 0, 0, 1, 0, 32767 });                  // Temp NTC10K Input

            Data_Item.Channel_Functions.Add("Temp NTC10K Input + Pullup");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 0, -10, 1, 0, 0, 1, 0, 32767 });                  // Temp NTC10K Input + pullup

            Data_Item.Channel_Functions.Add("Temp Input 1000R PT");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 0, -10, 1, 0, 0, 1, 0, 32767 });                  // Temp Input 1000R PT

            Data_Item.Channel_Functions.Add("Temp Input 550R DIN");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 42, 10, DEVICE_TYPE_SDM100, 0, DEVICE_TYPE_EXPa8, DEVICE_TYPE_SDM100, 0, DEVICE_TYPE_SDM100 });    // Temp Input 550R DIN

            Data_Item.Channel_Functions.Add("Temp Input 500R D+++SCA3");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 13, 20, DEVICE_TYPE_EXPa8, 0, DEVICE_TYPE_EXPa8, DEVICE_TYPE_SDM100, 0, DEVICE_TYPE_SDM100 });   // Temp Input 500R D+++SCA3

            Data_Item.Channel_Functions.Add("Temp Input 550R N3910");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 13, 20, 80, 0, 75, 150, 0, 150 });             // Temp Input 550R N3910


            Data_Item.Channel_Functions.Add("Temp Input 1000R SCA");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 13, 20, 80, 0, 75, 150, 0, 150 });             // Temp Input 1000R SCA

            Data_Item.Channel_Functions.Add("Temp Input 500R PT");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 16, -10, 200, 0, 150, DEVICE_TYPE_SDM300, 0, DEVICE_TYPE_SDM300 });              // Temp Input 500R PT

            // Temp Input 100R PT is added four times, at indexes 27 to 30, with identical arrays.
            // The name alone does not single out one of these entries; only the index does.
            Data_Item.Channel_Functions.Add("Temp Input 100R PT");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 16, -10, 200, 0, 150, DEVICE_TYPE_SDM300, 0, DEVICE_TYPE_SDM300 });              // Temp Input 100R Pt1

            Data_Item.Channel_Functions.Add("Temp Input 100R PT");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 16, -10, 200, 0, 150, DEVICE_TYPE_SDM300, 0, DEVICE_TYPE_SDM300 });              // Temp Input 100R Pt2

            Data_Item.Channel_Functions.Add("Temp Input 100R PT");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 16, -10, 200, 0, 150, DEVICE_TYPE_SDM300, 0, DEVICE_TYPE_SDM300 });              // Temp Input 100R Pt3

            Data_Item.Channel_Functions.Add("Temp Input 100R PT");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 16, -10, 200, 0, 150, DEVICE_TYPE_SDM300, 0, DEVICE_TYPE_SDM300 });              // Temp Input 100R Pt4

            Data_Item.Channel_Functions.Add("Humidity Input 4-20mA");
            // Humidity Input 4-20mA reuses exactly the values of the four 100R PT rows before it.
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 16, -10, 200, 0, 150, DEVICE_TYPE_SDM300, 0, DEVICE_TYPE_SDM300 });           //Humidity Input 4-20mA

            Data_Item.Channel_Functions.Add("Humidity Input");
            // This row and the three pressure rows after it, at indexes 32 to 35, share the same
            // ten values.
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 11, 200, 400, 0, 200, 400, 0, 400 });           // Humidity Input

            Data_Item.Channel_Functions.Add("Pressure Input 4-20mA");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 11, 200, 400, 0, 200, 400, 0, 400 });           // Pressure Input 4-20mA

            Data_Item.Channel_Functions.Add("Pressure Input");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 11, 200, 400, 0, 200, 400, 0, 400 });           // Pressure Input

            Data_Item.Channel_Functions.Add("Pressure Input + Pulldown");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 11, 200, 400, 0, 200, 400, 0, 400 });           // Pressure Input + pulldown

            Data_Item.Channel_Functions.Add("Flow Input 4-20mA");
            // The two flow rows and the two dewpoint rows, at indexes 36 to 39, all use the same
            // defaults.
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 13, 20, DEVICE_TYPE_RCI, 0, DEVICE_TYPE_RCI, 120, 0, 120 });   // Flow Input 4-20mA

            Data_Item.Channel_Functions.Add("Flow Input 0-10V");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 13, 20, DEVICE_TYPE_RCI, 0, DEVICE_TYPE_RCI, 120, 0, 120 });   // Flow Input 0-10V

            Data_Item.Channel_Functions.Add("Dewpoint Input 4-20mA");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 13, 20, DEVICE_TYPE_RCI, 0, DEVICE_TYPE_RCI, 120, 0, 120 });   // Dewpoint Input 4-20mA

            Data_Item.Channel_Functions.Add("Dewpoint Input CMH Humidity");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 13, 20, DEVICE_TYPE_RCI, 0, DEVICE_TYPE_RCI, 120, 0, 120 });   // Dewpoint Input CMH Humidity



            Data_Item.Channel_Functions.Add("VOC");
            // C# allows the trailing comma inside the initializer and adds no element for it, so
            // this row still has ten values.
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 0, -1, 8, 0, 4, 8, 0, 8 , });   // VOC 

            Data_Item.Channel_Functions.Add("CO2 TZ");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 25, DEVICE_TYPE_EXPa8, 4950, 0, 2500, 5000, 0, 5000, });   // CO2 TZ

            Data_Item.Channel_Functions.Add("Voltage Input 0-12v");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 0, 0, 20, 0, 6, 12, 0, 12 , });   // Voltage Input 0-12v

            Data_Item.Channel_Functions.Add("HCHO");
            // Negative defaults such as -500 and -2000 fit in a short, whose range is -32768 to
            // 32767. A literal outside that range would stop this initializer from compiling.
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 32, -500, 1000, -2000, 0, DEVICE_TYPE_PCA2000, -2000, DEVICE_TYPE_PCA2000 , });   // HCHO

            Data_Item.Channel_Functions.Add("CO2 10k");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 0, -1, 55, 0, 30, DEVICE_TYPE_RCI, 0, DEVICE_TYPE_RCI , });   // CO2 10k

            Data_Item.Channel_Functions.Add("WIMS");
            // WIMS and Fixed Value, at indexes 45 and 46, share identical defaults. The value
            // 30000 sits near the top of the short range.
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 29, 0, 30000, 0, 15000, 30000, 0, 30000, });   // WIMS


            Data_Item.Channel_Functions.Add("Fixed Value");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 29, 0, 30000, 0, 15000, 30000, 0, 30000, });   // Fixed Value



            Data_Item.Channel_Functions.Add("Thermocouple");
            // Thermocouple is the 48th and final entry. Appending new functions after it leaves
            // every existing index unchanged, while inserting one earlier shifts all later names
            // and arrays together.
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 0, 0, 24, 0, 12, 24, 0, 24, });   // Thermocouple
        }



        #endregion
    }
}
