using System;

namespace Evritro.Mps.Secure.Printer.Provisioning.ClientModels.Software
{
  /// <summary>
  /// Home-screen button details sent to the device.
  /// </summary>
  public class Button : ICloneable
  {
    public Button()
    {
    }

    /// <summary>
    /// Shallow copy of the two string fields; a null argument throws.
    /// </summary>
    public Button(Button button)
    {
      this.Name = button.Name;
      this.Description = button.Description;
    }

    /// <summary>
    /// The vendor button name to send custom button messages
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// The text that appears below the button on the device's homescreen
    /// </summary>
    public string Description { get; set; }

    public object Clone()
    {
      return new Button(this);
    }
  }

  public static class ButtonExtensions
  {
    /// <summary>
    /// True for null or when both Name and Description are blank or whitespace; one filled field
    /// makes it non-empty.
    /// </summary>
    public static bool IsNullOrEmpty(this Button button)
    {
      if (button == null)
      {
        return true;
      }

      return string.IsNullOrWhiteSpace(button.Name) &&
             string.IsNullOrWhiteSpace(button.Description);
    }
  }
}
