/*
 * Contract for an enrollment panel whose field values are keyed by string, with shown state,
 * activation and validation.
 */
using System.Collections.Generic;

namespace IxtaNia.Axiom.Enrollment.Panels;

internal interface IEnrollmentPanel
{
	Dictionary<string, string> Fields { get; }

	bool FieldsValidated { get; }

	bool Shown { get; set; }

	void Activated();

	bool ValidateFields();
}
