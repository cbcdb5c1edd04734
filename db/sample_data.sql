-- sample users: passwords student1, student2 and faculty1
insert into users (user_id, first_name, last_name, email, password, qualification, country, profile_image, user_type) values
(1, 'Asha', 'Patel', 'asha@example.com', '5E5545D38A68148A2D5BD5EC9A89E327', 'B.Sc', 'India', 'images/student_profile_images/default.png', 'Student'),
(2, 'Ben', 'Carter', 'ben@example.com', '213EE683360D88249109C2F92789DBC3', 'M.Sc', 'United Kingdom', 'images/student_profile_images/default.png', 'Student'),
(3, 'Carla', 'Diaz', 'carla@example.com', '0BB1F8715F9D01B4C873BFABD5ED89D8', 'Ph.D', 'Spain', 'images/student_profile_images/default.png', 'Faculty');

insert into subjects (subject_id, subject_name, subject_info) values
(1, 'Mathematics', 'Algebra, geometry and calculus.'),
(2, 'Physics', 'Mechanics, heat and electricity.'),
(3, 'Chemistry', 'Atoms, bonds and reactions.'),
(4, 'Biology', 'Cells, genetics and ecology.');

-- Mathematics has no real exam; Physics is open and Asha gave it; Chemistry is open; Biology has not started
insert into real_exams (id, fk_subject_id, exam_title, exam_date_time, exam_expire_date_time, exam_total_time, link_id) values
(1, 2, 'Physics Final', '2020-01-06 09:00:00', '2099-12-31 18:00:00', '01:00:00', 'physics-final'),
(2, 3, 'Chemistry Final', '2020-01-06 09:00:00', '2099-12-31 18:00:00', '01:30:00', 'chemistry-final'),
(3, 4, 'Biology Final', '2099-01-06 09:00:00', '2099-01-06 18:00:00', '02:00:00', 'biology-final');

insert into real_exam_results (fk_user_id, fk_subject_id, fk_exam_id, total_question, total_question_attempt, total_question_not_attempt,
    total_correct_answer_number, total_incorrect_answer_number, total_correct_answer_marks, total_incorrect_answer_marks, total_marks, total_obtain_marks) values
(1, 2, 1, 50, 46, 4, 41, 5, 82, 5, 100, 77);
