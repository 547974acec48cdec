// The kinds of steps of a decision-making workflow, declared in no file: written from the sites' calls (011, 012). A
// step's kind is read by name from the ITEMTYPE_KEY2 of its workflow item (Enum.TryParse, case ignored), so only the
// names count; no file gives numbers, and (DecisionMakingLinkType)(-1) stands for "not set".
namespace Dorneno.EvdaBex
{
	public enum DecisionMakingLinkType
	{
		None = 0,
		Unknown,
		Concept,
		AdjustConcept,
		RecreateConcept,
		Approval,
		ApprovalItem,
		BoardApproval,
		FinalDecision,
		ProcessFile,
		AssignProcessmanager,
		TransferProcessManager,
		RequestFeedbackProcessManager,
		MemoPreparation,
		Agenderen,
		Vergaderen,
		Meeting,
		MeetingAttendees,
		RescheduleMeeting,
		Candidate,
		CandidateRecalled,
		Nominee,
		Chair,
		ChairRecalled,
		DecisionListMonitor,
		DecisionMakingForm,
		UNDERCONSIDERATION
	}
}
