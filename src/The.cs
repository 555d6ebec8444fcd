/// <summary>
/// The game's shared objects. The progress comes from the game's server, so it stays null until set.
/// </summary>
public static class The
{
    public static Progress progress;
    public static GameLogic gameLogic;
    public static PaymentService paymentService = new PaymentService();
}
