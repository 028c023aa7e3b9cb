/*
 * Image that inverts stencil masking: inside a mask it draws only where the stencil differs from
 * the mask's reference, which punches a hole instead of clipping to the mask.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Rendering;

public class HoleImage : Image 
{
    public override Material GetModifiedMaterial(Material baseMaterial)
    {
        var paintToMat = baseMaterial;

        if (m_ShouldRecalculateStencil) {
            var rootCanvas = MaskUtilities.FindRootSortOverrideCanvas(transform);
            m_StencilValue = maskable ? MaskUtilities.GetStencilDepth(transform, rootCanvas) : 0;
            m_ShouldRecalculateStencil = false;
        }

        // if we have a mask, we use stencil normally. Otherwise we must put 0 to stencil
        var maskComp = GetComponent<Mask>();
        if (m_StencilValue > 0) {
            if (maskComp == null || !maskComp.IsActive()) {
                // The reference and read mask are (1 << depth) - 1, so depth 2 gives 3, and a
                // write mask of 0 leaves the stencil unchanged. The old material is released only
                // after the new one has been added.
                var maskMaterial = StencilMaterial.Add(paintToMat, (1 << m_StencilValue) - 1, StencilOp.Keep, CompareFunction.NotEqual, ColorWriteMask.All, (1 << m_StencilValue) - 1, 0);
                StencilMaterial.Remove(m_MaskMaterial);
                m_MaskMaterial = maskMaterial;
                paintToMat = m_MaskMaterial;
            }
        }
        return paintToMat;
    }
}
