// Stand-in for the traffic handler of the bought racing kit: it keeps the way mode (0 one-way,
// 1 two-way) for its traffic.
public class HR_GamePlayHandler
{
    public static HR_GamePlayHandler _instance = new HR_GamePlayHandler();
    public int wayMode;

    public void Check_WayMode(int mode)
    {
        wayMode = mode;
    }
}
