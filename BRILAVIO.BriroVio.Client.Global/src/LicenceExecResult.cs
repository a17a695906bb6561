namespace BRILAVIO.BriroVio.Client.Global
{
    /// <summary>
    /// Výsledek kontroly nebo aktualizace licence. Klienti píší jeden výsledek pod různými jmény;
    /// jména jednoho výsledku mají stejnou hodnotu (výsledky, které obrazovky rozlišují, mají
    /// hodnoty různé).
    /// </summary>
    public enum LicenceExecResult
    {
        None = 0, Unknow = None,
        OK = 1, Ok = OK, Success = OK, Succeeded = OK, LicenceAndAplikaceChanged = OK,
        LicenceNotAvailable = 2, NoLicence = LicenceNotAvailable, LicenceDemo = LicenceNotAvailable, DemoExpirated = LicenceNotAvailable,
        ExecError = 3, Exception = ExecError, LicenceServerError = ExecError,
        RequestError = 4, WebServiceError = RequestError, ErrorWs = RequestError,
        InValidUniqId = 5, InvalidUniquId = InValidUniqId,
        InvalidActivationId = 6, InvalidSerialNumber = InvalidActivationId,
        OutOfLimitParams = 7, OutOfLimits = OutOfLimitParams, LicenceUpgradeException = OutOfLimitParams,
        Corrupted = 8,
        EmptyRezervation = 9,
        Expired = 10,
        LicenceInvolved = 11
    }
}
