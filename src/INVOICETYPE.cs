namespace BriveLin.InvoiceComponent
{
    /// <summary>
    /// Values are fixed invoice-exchange codes, not ordinals; never renumber, and members may
    /// appear in any order.
    /// </summary>
    public enum INVOICETYPE
    {
        /// <summary>
        /// 专用发票
        /// </summary>
        SpecialVatInvoice = 4,
        /// <summary>
        /// 普通发票
        /// </summary>
        OrdinaryInvoice = 7,
        /// <summary>
        /// 机动车发票
        /// </summary>
        MotorVehicleInvoice = 5,
        TicketInvoice = 25,
        /// <summary>
        /// 其他发票
        /// </summary>
        OtherInvoice = 26,
    }
}
