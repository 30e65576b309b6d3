using System;
using System.Runtime.InteropServices;
using ZENLELIO.MTB.Api;

namespace ZENLELIO.MTB.Api
{
    /// <summary>
    /// The optional interface is implemented by CANVH axes by reading their attribute ANALOG_VOLTAGE_RANGE 
    /// and if this attribute is available.
    ///
    /// The interface provides functions to use the analog port information usually sent to the CANVH axis controller
    /// instead for controlling the axis speed via internal software means.
    /// By using the interface, the position coming in at the analog port of the CANVH axis controller is sent directly
    /// to the BCD chip of the axis controller and the conversion from analog value to specific axis speed is carried out there.
    /// The analog signal frequencies are sampled before and then interpreted as steps/s values and are combined with the current
    /// driving direction of the axes.
    /// This mode of operation is turned either on or off by the client by using the corresponding interface functions.
    /// A limitation with this feature is that the scale can only be set in the same way as usual, that is via MTB-Software. In addition, the switching 
    /// of the scale and the direction has to be managed by the user. As further security measure another command to stop the movement can be sent when 
    /// the analog mode is turned on. As standard this is done, because the sent stop command during analog mode stops the movement in a way that the movement is independend to the analog input pin.
    /// If this unwanted, a additional stop command can be send by calling the command SetAnalogControlOn again.
    /// Only call this command is the anaolog control mode is already on, to prevent a unwanted stop command to be sent after a already sent stop command.
    ///</summary>
    [Guid("E520287D-98DD-45AE-ADE4-28826E877274")]
    public interface IMTBAxisAnalogControl
    {
        /// <summary>
        /// Return the current value of the interface property analog control on or off.
        /// </summary>
        MTBOnOff GetAnalogControlOnOff();

        /// <summary>
        /// The method switches the analog control on or off according to the parameter onOff.
        /// </summary>
        /// <param name="onOff">On/off state to be set.</param>
        /// <returns>Returns true by success else false.</returns>
        bool SetAnalogControlOnOff(MTBOnOff onOff);

        /// <summary>
        /// Checks if analog control mode is switched on and switches it if not.
        /// In this case a stop command for the axis is also sent.
        /// </summary>
        /// <param name="clientID">Id of the client that is assigned as the owner of the device.</param>
        /// <param name="onOff">On/off state to be set.</param>
        /// <returns>Returns true by success else false.  </returns>
        bool SetAnalogControlOnOff(string clientID, MTBOnOff onOff);

        /// <summary>
        /// This events is raised by every change of the ControlMode.
        /// </summary>
        event MTBAxisAnalogControlOnOffChangedHandler MTBAxisAnalogControlOnOffChangedEvent;


        /// <summary>
        /// Returns the valid range for the scale. 
        /// In contrast to other components, the range of this scale is irregular and only depends on the Voltage-stepsize-table. 
        /// </summary>
        /// <param name="minRange">Contains the lowest possible scale value on return.</param>
        /// <param name="maxRange">Contains the highest possible scale value on return.</param>
        void GetScaleRange(out double minRange, out double maxRange);

        /// <summary>
        ///Contains the current value of the scale.
        /// </summary>
        double Scale { get; }

        /// <summary>
        /// Set's the valid range for the scale. The value range of the parameter can been determined by calling the command GetScalRange. 
        /// In contrast to other components, the range of scale values is not linear.
        /// </summary>
        /// <param name="scale">Value to be set.</param>
        /// <returns>Returns true by scess else false.</returns>
        bool SetScale(double scale);

        /// <summary>
        /// Set's the analog scale to a new value. In contrast to the axis scale setting the range of scale values is not linear. 
        /// </summary>
        /// <param name="clientID">Id of the client that is assigned as the owner of the device.</param>
        /// <param name="scale">Value to be set.</param>
        /// <returns>Returns true by success else false.</returns>
        bool SetScale(string clientID, double scale);

        /// <summary>
        /// This events is raised by every change of the ControlMode.
        /// </summary>
        event MTBAxisAnalogControlScaleChangedHandler MTBAxisAnalogControlScaleChangedEvent;
    }
}
