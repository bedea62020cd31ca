/*
 * Declares an empty class with no members or behavior.
 */
namespace Zalvotia.Ics.Weighbridge.Localization;

public class WeighbridgeResource;
