namespace ElteLix.Mps.Client.Mfp.EWSBrowser.Interface
{
    /// <summary>
    /// The page currently shown in an EWS browser; actions that load another page return it.
    /// </summary>
    public interface IEWSPage
    {
        IEWSPage ClickElement(string xpath);

        IEWSPage ClickAnchor(string xpath);

        IEWSPage ClickInputButton(string xpath);

        IEWSPage NavigateToPage(string url);

        void EnterTextFieldValue(string xpath, string value);

        string GetTextFieldValue(string xpath);

        void SelectListOption(string xpath, string optionText);

        void SetFilePath(string elementId, string filePath);

        string CreateXpathByElementId(string elementId);

        string GetAnchorHrefByText(string text);

        string GetAnchorIdByText(string text);

        bool IsElementExistsById(string idOrXpath);

        bool WaitForElement(string xpath);

        bool FindText(string text);

        string GetLastAlert();
    }
}
