namespace VelteVik.Model
{
    /// <summary>
    /// What the 6-digit keypad (ActionPassword) opens once the password is right.
    /// </summary>
    public enum FormActions
    {
        PrivatekeyInformation = 1,
        Deletewallet = 2
    }
}
