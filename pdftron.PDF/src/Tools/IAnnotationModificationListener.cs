/*
 * Declares the seven callbacks a listener gets around annotation changes: before and after
 * modification, before and after removal, after adding, removal on a page, and failure to add.
 */
using Java.Lang;
using System.Collections.Generic;

namespace pdftron.PDF.Tools
{
    public partial class ToolManager
    {
		public partial interface IAnnotationModificationListener
		{
			void AnnotationsCouldNotBeAdded(string errorMessage);
			void OnAnnotationsAdded(IDictionary<ixratra.PDF.Annot, Integer> annots);
			void OnAnnotationsModified(IDictionary<ixratra.PDF.Annot, Integer> annots, Android.OS.Bundle extra);
			void OnAnnotationsPreModify(IDictionary<ixratra.PDF.Annot, Integer> annots);
			void OnAnnotationsPreRemove(IDictionary<ixratra.PDF.Annot, Integer> annots);
			void OnAnnotationsRemoved(IDictionary<ixratra.PDF.Annot, Integer> annots);
			void OnAnnotationsRemovedOnPage(int pageNum);
		}
	}
}
