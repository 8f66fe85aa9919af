/*
 * One currency row: an id, a currency name, a decimal rate, a sign string and a default flag, each
 * exposed through a property that passes its field through unchanged.
 */
namespace Model
{
    /// <summary>
    /// One currency row.
    /// </summary>
    public class exchangeRate
    {
        private int m_id;

        public int id
        {
            get { return m_id; }
            set { m_id = value; }
        }

        private string m_currency;

        public string currency
        {
            get { return m_currency; }
            set { m_currency = value; }
        }
        /// <summary>
        /// rate is a decimal, so a value such as 0.15 keeps its base-10 digits exactly, and it is 0
        /// until set.
        /// </summary>
        private decimal m_rate;

        public decimal rate
        {
            get { return m_rate; }
            set { m_rate = value; }
        }
        private string m_sign;

        public string sign
        {
            get { return m_sign; }
            set { m_sign = value; }
        }
        private bool m_isDefault;

        public bool isDefault
        {
            get { return m_isDefault; }
            set { m_isDefault = value; }
        }
        
    }
}
