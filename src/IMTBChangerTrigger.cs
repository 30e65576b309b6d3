/*
 * Configures which changer positions raise a trigger. They are given either as an explicit Int16
 * list, replaced whole or edited entry by entry through an Int32 index, or as a step definition of
 * start position, step size and step count. Each setter also has a clientID overload.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
  [Guid("E52027F6-98DD-45AE-ADE4-28826E877274")]
  public interface IMTBChangerTrigger : IMTBTrigger
  {
    Int16[] GetTriggerPositionList();
    bool SetTriggerPositionList(Int16[] list);
    bool SetTriggerPositionList(string clientID, Int16[] list);
    Int16 GetTriggerPositionListEntry(Int32 index);
    bool SetTriggerPositionListEntry(Int32 index, Int16 entry);
    bool SetTriggerPositionListEntry(string clientID, Int32 index, Int16 entry);
    bool GetTriggerStepDefinition(out Int16 startPosition, out Int16 stepSize, out int numOfSteps);
    bool SetTriggerStepDefinition(Int16 startPosition, Int16 stepSize, Int32 numOfSteps);
    bool SetTriggerStepDefinition(string clientID, Int16 startPosition, Int16 stepSize, Int32 numOfSteps);
  }
}
