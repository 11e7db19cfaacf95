/*
 * Orders ActivationState values for grid sorting: ActivationRequested ranks highest, Active next,
 * and the remaining states lowest. Nulls and values that are not ActivationState compare as equal.
 */
using System.Collections;
using Ident.ObjectModel.DataTypes;

namespace Ident.Configuration.Dialogs.AssayProfiles
{
    public class ActivationStateComparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y)
        {
            //means, that the sorting is done by clicking on the headline, before the records are loaded
            if (x == null || y == null)
                return 0;

            if (x is ActivationState && y is ActivationState)
            {
                ActivationState xState = (ActivationState) x;
                ActivationState yState = (ActivationState) y;
 
                // Here x is ActivationRequested, so it ties only with another ActivationRequested
                // and outranks everything else; for example (ActivationRequested, Active) returns
                // 1.
                if (xState == ActivationState.ActivationRequested)
                {
                    if (yState == ActivationState.ActivationRequested)
                        return 0;
                    return 1;
                }

                if (xState == ActivationState.Active)
                {
                    if (yState == ActivationState.ActivationRequested)
                        return -1;
                    if (yState == ActivationState.Active)
                        return 0;
                    return 1;
                }

                // Here x is neither ActivationRequested nor Active, so it ties with Inactive and
                // ranks below any other y.
                if (yState == ActivationState.Inactive)
                    return 0;
                
                return -1;
            }

            return 0;
        }

        #endregion
    }
}
