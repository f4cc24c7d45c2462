namespace Obdalin.Forms
{
    public class SC40A
    {
        // Set by SC40B while it is open.
        public static bool isOpenB;
    }
}
