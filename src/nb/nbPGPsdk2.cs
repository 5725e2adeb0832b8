/*
 * Delegate reporting progress as a value between a minimum and maximum.
 */
namespace nb {
    public delegate void CryptoProgressCallBack(long min, long max, long value);
}
