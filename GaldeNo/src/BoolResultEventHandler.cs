using System;

namespace GaldeNo
{
    /// <summary>
    /// Delagate for boolean validating a field
    /// </summary>
    [Serializable]
    public delegate bool BoolResultEventHandler(object sender, EventArgs e);
}
