/*
 * Exception type derived from BaseException, whose constructors pass any message and inner
 * exception to the base.
 */
using System;

sealed class SettingsException : BaseException {
    #region --- CONSTRUCTORS ---

    public SettingsException()
        : base() {
    }
    public SettingsException(string message)
        : base(message) {
    }
    public SettingsException(string message, Exception ex)
        : base(message, ex) {
    }

    #endregion
}
