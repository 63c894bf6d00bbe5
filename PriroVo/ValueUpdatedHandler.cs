namespace PriroVo
{
    /// <summary>
    /// This delegate is used for value update events
    /// </summary>
    /// <param name="sender">Sender object which fires this event</param>
    /// <param name="e">Event arguments</param>
    public delegate void ValueUpdatedHandler(object sender, ValueUpdatedEventArgs e);
}
