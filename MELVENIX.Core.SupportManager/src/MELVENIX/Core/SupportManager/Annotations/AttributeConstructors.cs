/*
 * Adds two-argument constructors to three partial annotation attributes. Each constructor only
 * stores its arguments in properties declared in the other parts of those classes.
 */
namespace MELVENIX.Core.SupportManager.Annotations
{
    public sealed partial class ContractAnnotationAttribute
    {
        /// <summary>
        /// Both values are stored as given. The constructor itself doesn't check or parse the
        /// contract string.
        /// </summary>
        public ContractAnnotationAttribute([NotNull] string contract, bool forceFullStates)
        {
            Contract = contract;
            ForceFullStates = forceFullStates;
        }
    }

    public sealed partial class UsedImplicitlyAttribute
    {
        /// <summary>
        /// The two flag sets are stored unchanged and aren't combined here.
        /// </summary>
        public UsedImplicitlyAttribute(ImplicitUseKindFlags useKindFlags, ImplicitUseTargetFlags targetFlags)
        {
            UseKindFlags = useKindFlags;
            TargetFlags = targetFlags;
        }
    }

    public sealed partial class MeansImplicitUseAttribute
    {
        public MeansImplicitUseAttribute(ImplicitUseKindFlags useKindFlags, ImplicitUseTargetFlags targetFlags)
        {
            UseKindFlags = useKindFlags;
            TargetFlags = targetFlags;
        }
    }
}
