/*
 * Declares two contracts: one for types converted to and from raw byte arrays, one for labelled
 * items tracking enabled, changed and different flags.
 */
namespace Valralio.SDM_V2
{
    public interface Byte_To_From
    {
        int Size_Bytes();

        byte[] Get_Bytes();

        int Set_from_Bytes(byte[] raw);
    }


    #region change enabled stuff
    public interface Status_Changed_Different
    {
        bool Enabled { get; set; }
        string Label { get; set; }
        bool CHANGED { get; set; }
        bool DIFFERENT { get; set; }

        void Evaluate_Difference();
    }
    #endregion
}
